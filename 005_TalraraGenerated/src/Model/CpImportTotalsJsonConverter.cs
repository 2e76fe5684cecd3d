/*
 * Converts CpImportTotals to and from JSON by hand with System.Text.Json. Read walks the tokens of
 * one object, stores each known key in an Option, then checks that every key except fee was
 * present and non-null before calling the constructor. Write opens an object and hands off to
 * WriteProperties, which checks the three string properties for null and then writes the keys,
 * writing fee only when its Option is set. Both directions use the same nine camel-case key names.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpImportTotals" />
    /// </summary>
    public class CpImportTotalsJsonConverter : JsonConverter<CpImportTotals>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpImportTotals" />
        /// </summary>
        public override CpImportTotals Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the end token at this same depth, and
            // only property names one level deeper belong to this object, so keys inside nested
            // values are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; any other token, such as a bare number or
            // null, raises JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            
            // Kept so the loop knows whether EndObject or EndArray closes the value it started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // Each Option records whether its key was seen. A key that appears twice keeps its
            // last value, because each case simply overwrites the Option.
            Option<int?> rows = default;
            Option<int?> importable = default;
            Option<int?> blocked = default;
            Option<int?> warnings = default;
            Option<int?> alreadyImported = default;
            Option<string?> iqd = default;
            Option<string?> reimbursable = default;
            Option<string?> feeBase = default;
            Option<string?> fee = default;

            // Reads one token per pass. Tokens that are neither the closing token nor a direct key
            // fall through and are skipped, including the values of unknown keys and everything
            // nested in them.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key onto its value token, which the matching case reads. For
                    // an unknown key the value is left for later passes of the loop to step over.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "rows":
                            // A JSON null is stored as a set Option holding null, which the
                            // not-nullable check later rejects. A non-number token makes GetInt32
                            // throw, and so does a number that does not fit Int32, such as 1.5 or
                            // 3000000000.
                            rows = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "importable":
                            importable = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "blocked":
                            blocked = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "warnings":
                            warnings = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "alreadyImported":
                            alreadyImported = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "iqd":
                            // GetString returns null for a JSON null, so the null-forgiving
                            // operator only silences the compiler and the null is caught after the
                            // loop. A non-string token makes GetString throw.
                            iqd = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "reimbursable":
                            reimbursable = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "feeBase":
                            feeBase = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "fee":
                            // fee is optional. It is in neither the presence checks nor the null
                            // checks, so it may be absent, null or a string.
                            fee = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null checks, in field order. For input that lacks
            // rows and has iqd set to null, the error therefore names rows.
            if (!rows.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(rows));

            if (!importable.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(importable));

            if (!blocked.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(blocked));

            if (!warnings.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(warnings));

            if (!alreadyImported.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(alreadyImported));

            if (!iqd.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(iqd));

            if (!reimbursable.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(reimbursable));

            if (!feeBase.IsSet)
                throw new ArgumentException("Property is required for class CpImportTotals.", nameof(feeBase));

            // The checks above already guarantee IsSet, so these only reject keys that were
            // present but held a JSON null.
            if (rows.IsSet && rows.Value == null)
                throw new ArgumentNullException(nameof(rows), "Property is not nullable for class CpImportTotals.");

            if (importable.IsSet && importable.Value == null)
                throw new ArgumentNullException(nameof(importable), "Property is not nullable for class CpImportTotals.");

            if (blocked.IsSet && blocked.Value == null)
                throw new ArgumentNullException(nameof(blocked), "Property is not nullable for class CpImportTotals.");

            if (warnings.IsSet && warnings.Value == null)
                throw new ArgumentNullException(nameof(warnings), "Property is not nullable for class CpImportTotals.");

            if (alreadyImported.IsSet && alreadyImported.Value == null)
                throw new ArgumentNullException(nameof(alreadyImported), "Property is not nullable for class CpImportTotals.");

            if (iqd.IsSet && iqd.Value == null)
                throw new ArgumentNullException(nameof(iqd), "Property is not nullable for class CpImportTotals.");

            if (reimbursable.IsSet && reimbursable.Value == null)
                throw new ArgumentNullException(nameof(reimbursable), "Property is not nullable for class CpImportTotals.");

            if (feeBase.IsSet && feeBase.Value == null)
                throw new ArgumentNullException(nameof(feeBase), "Property is not nullable for class CpImportTotals.");

            // The ints are unwrapped twice, first from the Option and then from the Nullable. fee
            // is passed as the whole Option, so whether it was present reaches the constructor.
            return new CpImportTotals(rows.Value.Value, importable.Value.Value, blocked.Value.Value, warnings.Value.Value, alreadyImported.Value.Value, iqd.Value!, reimbursable.Value!, feeBase.Value!, fee);
        }

        /// <summary>
        /// Serializes a <see cref="CpImportTotals" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpImportTotals cpImportTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write frames the object. WriteProperties writes only name/value pairs, so it needs
            // an object already open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, cpImportTotals, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpImportTotals" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpImportTotals cpImportTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            // The strings are checked before any property is written. The numeric properties need
            // no check, because WriteNumber takes non-nullable values.
            if (cpImportTotals.Iqd == null)
                throw new ArgumentNullException(nameof(cpImportTotals.Iqd), "Property is required for class CpImportTotals.");

            if (cpImportTotals.Reimbursable == null)
                throw new ArgumentNullException(nameof(cpImportTotals.Reimbursable), "Property is required for class CpImportTotals.");

            if (cpImportTotals.FeeBase == null)
                throw new ArgumentNullException(nameof(cpImportTotals.FeeBase), "Property is required for class CpImportTotals.");

            writer.WriteNumber("rows", cpImportTotals.Rows);

            writer.WriteNumber("importable", cpImportTotals.Importable);

            writer.WriteNumber("blocked", cpImportTotals.Blocked);

            writer.WriteNumber("warnings", cpImportTotals.Warnings);

            writer.WriteNumber("alreadyImported", cpImportTotals.AlreadyImported);

            writer.WriteString("iqd", cpImportTotals.Iqd);

            writer.WriteString("reimbursable", cpImportTotals.Reimbursable);

            writer.WriteString("feeBase", cpImportTotals.FeeBase);

            // An unset fee writes no key at all, a set null writes "fee": null, and a string
            // writes its value. This keeps apart the three states that Read can produce.
            if (cpImportTotals.FeeOption.IsSet)
                if (cpImportTotals.FeeOption.Value != null)
                    writer.WriteString("fee", cpImportTotals.Fee);
                else
                    writer.WriteNull("fee");
        }
    }
}
