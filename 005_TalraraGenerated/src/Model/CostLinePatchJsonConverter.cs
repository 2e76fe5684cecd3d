/*
 * Converts CostLinePatch to and from JSON by hand and keeps track of which properties a message
 * actually contained. Read walks the tokens of one object and stores each known top-level property
 * in an Option local. It rejects JSON null for most of them, then hands all fifteen Options to the
 * CostLinePatch constructor. Write opens the object and delegates to WriteProperties, which emits
 * only the properties whose Option is set, so properties left unset are omitted rather than
 * written as defaults.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostLinePatch" />
    /// </summary>
    public class CostLinePatchJsonConverter : JsonConverter<CostLinePatch>
    {
        /// <summary>
        /// The format to use to serialize OccurredOn
        /// </summary>
        public string OccurredOnFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

        /// <summary>
        /// Returns the <see cref="CostLinePatch" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostLinePatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is saved so the loop can tell this object's closing
            // token and top-level property names from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on an opening token; anything else, such as a bare
            // string or null, raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local is assigned only when its property is read, so the IsSet checks after the
            // loop can separate absent properties from ones that were sent.
            Option<string> categoryId = default;
            Option<DateOnly?> occurredOn = default;
            Option<string> supplier = default;
            Option<string> description = default;
            Option<string> qty = default;
            Option<string> unit = default;
            Option<string> unitPrice = default;
            Option<CpCurrency?> currency = default;
            Option<string> fxRate = default;
            Option<string> wbsNodeId = default;
            Option<string> note = default;
            Option<string> reason = default;
            Option<bool?> ownerDirectFee = default;
            Option<string> invoiceNo = default;
            Option<string> budgetId = default;

            // Reads until the token that closes the starting object or array at the saved depth;
            // if the data ends first, Read returns false and the loop exits with whatever was
            // collected.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled. With the
                // object opened at depth 0, a top-level name sits at depth 1, while names inside a
                // nested object sit at depth 2 and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name onto its value token, which each case below
                    // then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "categoryId":
                            // GetString returns null for a JSON null token; that null is kept in
                            // the Option and rejected after the loop. A non-string token such as a
                            // number makes GetString throw.
                            categoryId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "occurredOn":
                            // The date is read as a non-nullable DateOnly through the serializer
                            // options, so its text format is handled by that deserializer, and a
                            // JSON null makes the deserialization throw.
                            occurredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "supplier":
                            supplier = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "description":
                            description = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unitPrice":
                            unitPrice = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "currency":
                            // Currency goes through the serializer as a nullable enum, so a JSON
                            // null yields a null value that the check after the loop rejects.
                            currency = new Option<CpCurrency?>(JsonSerializer.Deserialize<CpCurrency?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fxRate":
                            fxRate = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "wbsNodeId":
                            // wbsNodeId has no null check after the loop, so a JSON null here
                            // reaches the model as a set but null value.
                            wbsNodeId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            note = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "ownerDirectFee":
                            // A JSON null is stored as a null bool instead of being passed to
                            // GetBoolean, which would throw on a null token; the null is then
                            // rejected after the loop.
                            ownerDirectFee = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "invoiceNo":
                            invoiceNo = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "budgetId":
                            budgetId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown property names are ignored. If their value is an object or
                        // array, the loop keeps reading through its tokens, and the depth tests
                        // stop those tokens from being taken as top-level properties or as the
                        // end.
                        default:
                            break;
                    }
                }
            }

            // A property may be absent, but if sent it must not be null; these checks throw
            // ArgumentNullException naming the field. wbsNodeId and budgetId are not checked, so
            // they alone accept null.
            if (categoryId.IsSet && (categoryId.Value == null))
                throw new ArgumentNullException(nameof(categoryId), "Property is not nullable for class CostLinePatch.");

            if (occurredOn.IsSet && (occurredOn.Value == null))
                throw new ArgumentNullException(nameof(occurredOn), "Property is not nullable for class CostLinePatch.");

            if (supplier.IsSet && (supplier.Value == null))
                throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class CostLinePatch.");

            if (description.IsSet && (description.Value == null))
                throw new ArgumentNullException(nameof(description), "Property is not nullable for class CostLinePatch.");

            if (qty.IsSet && (qty.Value == null))
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class CostLinePatch.");

            if (unit.IsSet && (unit.Value == null))
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class CostLinePatch.");

            if (unitPrice.IsSet && (unitPrice.Value == null))
                throw new ArgumentNullException(nameof(unitPrice), "Property is not nullable for class CostLinePatch.");

            if (currency.IsSet && (currency.Value == null))
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class CostLinePatch.");

            if (fxRate.IsSet && (fxRate.Value == null))
                throw new ArgumentNullException(nameof(fxRate), "Property is not nullable for class CostLinePatch.");

            if (note.IsSet && (note.Value == null))
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class CostLinePatch.");

            if (reason.IsSet && (reason.Value == null))
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class CostLinePatch.");

            if (ownerDirectFee.IsSet && ownerDirectFee.Value == null)
                throw new ArgumentNullException(nameof(ownerDirectFee), "Property is not nullable for class CostLinePatch.");

            if (invoiceNo.IsSet && (invoiceNo.Value == null))
                throw new ArgumentNullException(nameof(invoiceNo), "Property is not nullable for class CostLinePatch.");

            // The Options are passed on unchanged so the model still knows which properties were
            // present.
            return new CostLinePatch(categoryId, occurredOn, supplier, description, qty, unit, unitPrice, currency, fxRate, wbsNodeId, note, reason, ownerDirectFee, invoiceNo, budgetId);
        }

        /// <summary>
        /// Serializes a <see cref="CostLinePatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLinePatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostLinePatch costLinePatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name and value pairs, so the object braces are written
            // here around it.
            writer.WriteStartObject();

            WriteProperties(writer, costLinePatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostLinePatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLinePatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostLinePatch costLinePatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Set string properties must not be null before anything is written. wbsNodeId and
            // budgetId are exempt because they may be written as JSON null.
            if (costLinePatch.CategoryIdOption.IsSet && costLinePatch.CategoryId == null)
                throw new ArgumentNullException(nameof(costLinePatch.CategoryId), "Property is required for class CostLinePatch.");

            if (costLinePatch.SupplierOption.IsSet && costLinePatch.Supplier == null)
                throw new ArgumentNullException(nameof(costLinePatch.Supplier), "Property is required for class CostLinePatch.");

            if (costLinePatch.DescriptionOption.IsSet && costLinePatch.Description == null)
                throw new ArgumentNullException(nameof(costLinePatch.Description), "Property is required for class CostLinePatch.");

            if (costLinePatch.QtyOption.IsSet && costLinePatch.Qty == null)
                throw new ArgumentNullException(nameof(costLinePatch.Qty), "Property is required for class CostLinePatch.");

            if (costLinePatch.UnitOption.IsSet && costLinePatch.Unit == null)
                throw new ArgumentNullException(nameof(costLinePatch.Unit), "Property is required for class CostLinePatch.");

            if (costLinePatch.UnitPriceOption.IsSet && costLinePatch.UnitPrice == null)
                throw new ArgumentNullException(nameof(costLinePatch.UnitPrice), "Property is required for class CostLinePatch.");

            if (costLinePatch.FxRateOption.IsSet && costLinePatch.FxRate == null)
                throw new ArgumentNullException(nameof(costLinePatch.FxRate), "Property is required for class CostLinePatch.");

            if (costLinePatch.NoteOption.IsSet && costLinePatch.Note == null)
                throw new ArgumentNullException(nameof(costLinePatch.Note), "Property is required for class CostLinePatch.");

            if (costLinePatch.ReasonOption.IsSet && costLinePatch.Reason == null)
                throw new ArgumentNullException(nameof(costLinePatch.Reason), "Property is required for class CostLinePatch.");

            if (costLinePatch.InvoiceNoOption.IsSet && costLinePatch.InvoiceNo == null)
                throw new ArgumentNullException(nameof(costLinePatch.InvoiceNo), "Property is required for class CostLinePatch.");

            // Each property is written only when its Option is set; an unset property is left out
            // of the JSON entirely.
            if (costLinePatch.CategoryIdOption.IsSet)
                writer.WriteString("categoryId", costLinePatch.CategoryId);

            // The date is formatted with OccurredOnFormat under the invariant culture: a
            // four-digit year, then a two-digit month and day separated by hyphens, so month 3 day
            // 5 comes out as 03 and 05.
            if (costLinePatch.OccurredOnOption.IsSet)
                writer.WriteString("occurredOn", costLinePatch.OccurredOnOption.Value!.Value.ToString(OccurredOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (costLinePatch.SupplierOption.IsSet)
                writer.WriteString("supplier", costLinePatch.Supplier);

            if (costLinePatch.DescriptionOption.IsSet)
                writer.WriteString("description", costLinePatch.Description);

            if (costLinePatch.QtyOption.IsSet)
                writer.WriteString("qty", costLinePatch.Qty);

            if (costLinePatch.UnitOption.IsSet)
                writer.WriteString("unit", costLinePatch.Unit);

            if (costLinePatch.UnitPriceOption.IsSet)
                writer.WriteString("unitPrice", costLinePatch.UnitPrice);

            if (costLinePatch.CurrencyOption.IsSet)
            {
                // Currency is written as the string that CpCurrencyValueConverter maps the enum
                // value to.
                string? currencyRawValue = CpCurrencyValueConverter.ToJsonValue(costLinePatch.Currency!.Value);
                writer.WriteString("currency", currencyRawValue);
            }

            if (costLinePatch.FxRateOption.IsSet)
                writer.WriteString("fxRate", costLinePatch.FxRate);

            // A set but null wbsNodeId is written as an explicit JSON null, unlike the other
            // strings, which were required to be non-null above.
            if (costLinePatch.WbsNodeIdOption.IsSet)
                if (costLinePatch.WbsNodeIdOption.Value != null)
                    writer.WriteString("wbsNodeId", costLinePatch.WbsNodeId);
                else
                    writer.WriteNull("wbsNodeId");

            if (costLinePatch.NoteOption.IsSet)
                writer.WriteString("note", costLinePatch.Note);

            if (costLinePatch.ReasonOption.IsSet)
                writer.WriteString("reason", costLinePatch.Reason);

            // ownerDirectFee is written as a JSON boolean, not as a string.
            if (costLinePatch.OwnerDirectFeeOption.IsSet)
                writer.WriteBoolean("ownerDirectFee", costLinePatch.OwnerDirectFeeOption.Value!.Value);

            if (costLinePatch.InvoiceNoOption.IsSet)
                writer.WriteString("invoiceNo", costLinePatch.InvoiceNo);

            // budgetId follows the same rule as wbsNodeId: if it is set and null, the output has
            // an explicit JSON null; if it is unset, the output has no property.
            if (costLinePatch.BudgetIdOption.IsSet)
                if (costLinePatch.BudgetIdOption.Value != null)
                    writer.WriteString("budgetId", costLinePatch.BudgetId);
                else
                    writer.WriteNull("budgetId");
        }
    }
}
