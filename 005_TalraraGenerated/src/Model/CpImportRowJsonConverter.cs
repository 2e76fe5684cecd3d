/*
 * Converts CpImportRow to and from JSON. Read walks the tokens of the top-level object and stores
 * each known property in an Option, so a missing property and an explicit null stay different. It
 * then rejects a missing or null required field and a null in any non-nullable field, and builds
 * the model. Write opens an object and calls WriteProperties. WriteProperties always emits row,
 * kind and iqd, emits each optional property only when its Option is set, and writes JSON null
 * where a nullable value is null. DateFormat is used only when writing dates.
 */
namespace Talrara.Generated.Model;

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using Talrara.Generated.Client;

/// <summary>
/// A Converter for type <see cref="CpImportRow" />
/// </summary>
public class CpImportRowJsonConverter : JsonConverter<CpImportRow>
{
    /// <summary>
    /// The format to use to serialize DateOnly.
    /// </summary>
    public string DateFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// Deserializes json to <see cref="CpImportRow" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override CpImportRow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth lets the loop tell this object's own tokens from nested ones. If the
        // object starts at depth d, its property names sit at d+1 and its closing brace at d.
        // Tokens inside an unknown property's object value sit deeper, so they neither stop the
        // loop nor count as properties.
        int currentDepth = utf8JsonReader.CurrentDepth;
        
        // Any other start token, such as a string or number, ends Read at once with a
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // Kept so the loop stops only at the end token that matches the start token.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every Option starts as default, and the required checks below treat that as not set. An
        // absent key therefore stays distinguishable from a key sent as null.
        Option<int?> row = default;
        Option<CpImportKind?> kind = default;
        Option<string?> iqd = default;
        Option<DateOnly?> date = default;
        Option<string?> phase = default;
        Option<string?> budgetId = default;
        Option<string?> budgetLabel = default;
        Option<string?> item = default;
        Option<string?> kindText = default;
        Option<string?> categoryId = default;
        Option<string?> categoryCode = default;
        Option<string?> categoryLabel = default;
        Option<bool?> feeApplies = default;
        Option<bool?> feeExpected = default;
        Option<string?> supplier = default;
        Option<string?> invoiceNo = default;
        Option<int?> correctsRow = default;
        Option<string?> correctsLineId = default;
        Option<int?> correctsLineNo = default;
        Option<bool?> nonReimbursable = default;
        Option<int?> duplicateOfRow = default;
        Option<int?> duplicateOfLineNo = default;
        Option<int?> importedLineNo = default;
        Option<List<CpImportIssue>?> issues = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the closing brace at the starting depth. A closing brace of a nested object
            // is deeper and is passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names exactly one level below the start count. A nested name at depth
            // d+3, for example inside an unknown object, is skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                // After the name is read, the extra Read moves the reader onto the value token,
                // which each case below consumes.
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "row":
                        // A JSON null gives a set Option holding null. Any other token goes to
                        // GetInt32, which throws if the token is not a number or does not fit in
                        // an int.
                        row = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "kind":
                        // Handed to the serializer with the same options. It reads the whole
                        // value, so the loop carries on from the value's last token.
                        kind = new Option<CpImportKind?>(JsonSerializer.Deserialize<CpImportKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "iqd":
                        // GetString returns null for a JSON null. The ! only silences the
                        // compiler, and the null is rejected after the loop.
                        iqd = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "date":
                        // Dates are read through the serializer options, not DateFormat, so
                        // accepted input depends on the options in use.
                        date = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "phase":
                        phase = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "budgetId":
                        // budgetId may be null. An explicit null stays a set Option with no value
                        // and is later written back as null.
                        budgetId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "budgetLabel":
                        budgetLabel = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "item":
                        item = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "kindText":
                        kindText = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "categoryId":
                        categoryId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "categoryCode":
                        categoryCode = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "categoryLabel":
                        categoryLabel = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "feeApplies":
                        // Same null-or-value pattern as the integers. GetBoolean throws on any
                        // token other than true or false.
                        feeApplies = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "feeExpected":
                        feeExpected = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "supplier":
                        supplier = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "invoiceNo":
                        invoiceNo = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "correctsRow":
                        correctsRow = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "correctsLineId":
                        correctsLineId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "correctsLineNo":
                        correctsLineNo = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "nonReimbursable":
                        nonReimbursable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "duplicateOfRow":
                        duplicateOfRow = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "duplicateOfLineNo":
                        duplicateOfLineNo = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "importedLineNo":
                        importedLineNo = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "issues":
                        // The serializer consumes the whole issues array. Its inner objects never
                        // reach the loop, so their property names cannot clash with this object's.
                        issues = new Option<List<CpImportIssue>?>(JsonSerializer.Deserialize<List<CpImportIssue>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown properties are ignored. Their values are walked token by token by
                    // the loop, and the depth checks keep them from interfering.
                    default:
                        break;
                }
            }
        }

        // row, kind and iqd must be present. Their absence raises ArgumentException rather than
        // JsonException.
        if (!row.IsSet)
            throw new ArgumentException("Property is required for class CpImportRow.", nameof(row));

        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class CpImportRow.", nameof(kind));

        if (!iqd.IsSet)
            throw new ArgumentException("Property is required for class CpImportRow.", nameof(iqd));

        // These checks reject an explicit null. Fields such as phase or issues may be left out
        // but, if present, may not be null. Fields without a check here, such as budgetId, accept
        // null.
        if (row.IsSet && row.Value == null)
            throw new ArgumentNullException(nameof(row), "Property is not nullable for class CpImportRow.");

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CpImportRow.");

        if (iqd.IsSet && iqd.Value == null)
            throw new ArgumentNullException(nameof(iqd), "Property is not nullable for class CpImportRow.");

        if (phase.IsSet && phase.Value == null)
            throw new ArgumentNullException(nameof(phase), "Property is not nullable for class CpImportRow.");

        if (item.IsSet && item.Value == null)
            throw new ArgumentNullException(nameof(item), "Property is not nullable for class CpImportRow.");

        if (kindText.IsSet && kindText.Value == null)
            throw new ArgumentNullException(nameof(kindText), "Property is not nullable for class CpImportRow.");

        if (supplier.IsSet && supplier.Value == null)
            throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class CpImportRow.");

        if (invoiceNo.IsSet && invoiceNo.Value == null)
            throw new ArgumentNullException(nameof(invoiceNo), "Property is not nullable for class CpImportRow.");

        if (nonReimbursable.IsSet && nonReimbursable.Value == null)
            throw new ArgumentNullException(nameof(nonReimbursable), "Property is not nullable for class CpImportRow.");

        if (issues.IsSet && issues.Value == null)
            throw new ArgumentNullException(nameof(issues), "Property is not nullable for class CpImportRow.");

        // Value!.Value! unwraps the Option and then the Nullable, which is possible because the
        // checks above proved row and kind set and non-null. Optional fields are passed as
        // Options, so the model keeps the set/unset state that WriteProperties relies on.
        return new CpImportRow(row.Value!.Value!, kind.Value!.Value!, iqd.Value!, date, phase, budgetId, budgetLabel, item, kindText, categoryId, categoryCode, categoryLabel, feeApplies, feeExpected, supplier, invoiceNo, correctsRow, correctsLineId, correctsLineNo, nonReimbursable, duplicateOfRow, duplicateOfLineNo, importedLineNo, issues);
    }

    /// <summary>
    /// Serializes a <see cref="CpImportRow" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpImportRow"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, CpImportRow cpImportRow, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties writes only name/value pairs, so an object must already be open, as
        // here.
        writer.WriteStartObject();

        // Any exception from the checks in WriteProperties leaves the writer with an opened object
        // and no closing brace.
        WriteProperties(writer, cpImportRow, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="CpImportRow" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpImportRow"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, CpImportRow cpImportRow, JsonSerializerOptions jsonSerializerOptions)
    {
        // the property is not nullable.
        if (cpImportRow.Iqd == null)
            throw new ArgumentNullException(nameof(cpImportRow.Iqd), "Property is required for class CpImportRow.");

        // A set Option holding null fails here before any property is written. The message says
        // "required" even though these fields may be left out entirely.
        if (cpImportRow.PhaseOption.IsSet && cpImportRow.Phase == null)
            throw new ArgumentNullException(nameof(cpImportRow.Phase), "Property is required for class CpImportRow.");

        if (cpImportRow.ItemOption.IsSet && cpImportRow.Item == null)
            throw new ArgumentNullException(nameof(cpImportRow.Item), "Property is required for class CpImportRow.");

        if (cpImportRow.KindTextOption.IsSet && cpImportRow.KindText == null)
            throw new ArgumentNullException(nameof(cpImportRow.KindText), "Property is required for class CpImportRow.");

        if (cpImportRow.SupplierOption.IsSet && cpImportRow.Supplier == null)
            throw new ArgumentNullException(nameof(cpImportRow.Supplier), "Property is required for class CpImportRow.");

        if (cpImportRow.InvoiceNoOption.IsSet && cpImportRow.InvoiceNo == null)
            throw new ArgumentNullException(nameof(cpImportRow.InvoiceNo), "Property is required for class CpImportRow.");

        if (cpImportRow.IssuesOption.IsSet && cpImportRow.Issues == null)
            throw new ArgumentNullException(nameof(cpImportRow.Issues), "Property is required for class CpImportRow.");

        // row and kind are value types in the model, so they are written with no set or null test.
        writer.WriteNumber("row", cpImportRow.Row);

        // kind is turned into its JSON string by CpImportKindValueConverter, not by the serializer
        // options that Read uses for it.
        string kindRawValue = CpImportKindValueConverter.ToJsonValue(cpImportRow.Kind);
        writer.WriteString("kind", kindRawValue);

        writer.WriteString("iqd", cpImportRow.Iqd);

        // Three outcomes: an unset date is omitted, a set null is written as null, and a value is
        // formatted as year-month-day. The quoted hyphens and invariant culture keep the output
        // the same whatever the current culture.
        if (cpImportRow.DateOption.IsSet)
        {
            if (cpImportRow.DateOption.Value != null)
                writer.WriteString("date", cpImportRow.DateOption.Value.Value.ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("date");
        }

        // phase has no null branch because the check above already threw on a set null. Unset
        // means the key is left out.
        if (cpImportRow.PhaseOption.IsSet)
            writer.WriteString("phase", cpImportRow.Phase);

        // Nullable strings follow the same three cases as date. This mirrors Read, so an explicit
        // null survives a read and write round trip.
        if (cpImportRow.BudgetIdOption.IsSet)
            if (cpImportRow.BudgetIdOption.Value != null)
                writer.WriteString("budgetId", cpImportRow.BudgetId);
            else
                writer.WriteNull("budgetId");

        if (cpImportRow.BudgetLabelOption.IsSet)
            if (cpImportRow.BudgetLabelOption.Value != null)
                writer.WriteString("budgetLabel", cpImportRow.BudgetLabel);
            else
                writer.WriteNull("budgetLabel");

        if (cpImportRow.ItemOption.IsSet)
            writer.WriteString("item", cpImportRow.Item);

        if (cpImportRow.KindTextOption.IsSet)
            writer.WriteString("kindText", cpImportRow.KindText);

        if (cpImportRow.CategoryIdOption.IsSet)
            if (cpImportRow.CategoryIdOption.Value != null)
                writer.WriteString("categoryId", cpImportRow.CategoryId);
            else
                writer.WriteNull("categoryId");

        if (cpImportRow.CategoryCodeOption.IsSet)
            if (cpImportRow.CategoryCodeOption.Value != null)
                writer.WriteString("categoryCode", cpImportRow.CategoryCode);
            else
                writer.WriteNull("categoryCode");

        if (cpImportRow.CategoryLabelOption.IsSet)
            if (cpImportRow.CategoryLabelOption.Value != null)
                writer.WriteString("categoryLabel", cpImportRow.CategoryLabel);
            else
                writer.WriteNull("categoryLabel");

        // feeApplies and feeExpected write a bare boolean or null, matching Read's
        // null-or-GetBoolean handling.
        if (cpImportRow.FeeAppliesOption.IsSet)
            if (cpImportRow.FeeAppliesOption.Value != null)
                writer.WriteBoolean("feeApplies", cpImportRow.FeeAppliesOption.Value.Value);
            else
                writer.WriteNull("feeApplies");

        if (cpImportRow.FeeExpectedOption.IsSet)
            if (cpImportRow.FeeExpectedOption.Value != null)
                writer.WriteBoolean("feeExpected", cpImportRow.FeeExpectedOption.Value.Value);
            else
                writer.WriteNull("feeExpected");

        if (cpImportRow.SupplierOption.IsSet)
            writer.WriteString("supplier", cpImportRow.Supplier);

        if (cpImportRow.InvoiceNoOption.IsSet)
            writer.WriteString("invoiceNo", cpImportRow.InvoiceNo);

        // The integer links are written as numbers or null. An unset one is left out, and Read
        // then leaves it unset too.
        if (cpImportRow.CorrectsRowOption.IsSet)
            if (cpImportRow.CorrectsRowOption.Value != null)
                writer.WriteNumber("correctsRow", cpImportRow.CorrectsRowOption.Value.Value);
            else
                writer.WriteNull("correctsRow");

        if (cpImportRow.CorrectsLineIdOption.IsSet)
            if (cpImportRow.CorrectsLineIdOption.Value != null)
                writer.WriteString("correctsLineId", cpImportRow.CorrectsLineId);
            else
                writer.WriteNull("correctsLineId");

        if (cpImportRow.CorrectsLineNoOption.IsSet)
            if (cpImportRow.CorrectsLineNoOption.Value != null)
                writer.WriteNumber("correctsLineNo", cpImportRow.CorrectsLineNoOption.Value.Value);
            else
                writer.WriteNull("correctsLineNo");

        // Written as a bare boolean with no null branch, in line with Read's rejection of null for
        // nonReimbursable.
        if (cpImportRow.NonReimbursableOption.IsSet)
            writer.WriteBoolean("nonReimbursable", cpImportRow.NonReimbursableOption.Value!.Value!);

        if (cpImportRow.DuplicateOfRowOption.IsSet)
            if (cpImportRow.DuplicateOfRowOption.Value != null)
                writer.WriteNumber("duplicateOfRow", cpImportRow.DuplicateOfRowOption.Value.Value);
            else
                writer.WriteNull("duplicateOfRow");

        if (cpImportRow.DuplicateOfLineNoOption.IsSet)
            if (cpImportRow.DuplicateOfLineNoOption.Value != null)
                writer.WriteNumber("duplicateOfLineNo", cpImportRow.DuplicateOfLineNoOption.Value.Value);
            else
                writer.WriteNull("duplicateOfLineNo");

        if (cpImportRow.ImportedLineNoOption.IsSet)
            if (cpImportRow.ImportedLineNoOption.Value != null)
                writer.WriteNumber("importedLineNo", cpImportRow.ImportedLineNoOption.Value.Value);
            else
                writer.WriteNull("importedLineNo");

        // issues is written only when set. The name is written first so the serializer can emit
        // the list as that property's value, with each CpImportIssue going through the same
        // options.
        if (cpImportRow.IssuesOption.IsSet)
        {
            writer.WritePropertyName("issues");
            JsonSerializer.Serialize(writer, cpImportRow.Issues, jsonSerializerOptions);
        }
    }
}
