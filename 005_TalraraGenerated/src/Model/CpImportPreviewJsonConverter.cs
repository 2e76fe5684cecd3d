/*
 * Converts CpImportPreview to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and puts each known top-level property into an Option that records whether the key
 * appeared. It then checks that nine properties are present and non-null before it builds the
 * model. Format, sheetName and knownColumns stay optional and are passed on as Options, so an
 * absent key stays absent. Write opens an object and hands off to WriteProperties, which rejects
 * null required references and writes optional members only when their Option is set. Nested lists
 * and totals go through JsonSerializer with the same options.
 */
namespace Talrara.Generated.Model 
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Talrara.Generated.Client;

    /// <summary>
    /// A Json converter for type <see cref="CpImportPreview" />
    /// </summary>
    public class CpImportPreviewJsonConverter : JsonConverter<CpImportPreview>
    {
        /// <summary>
        /// Returns a CpImportPreview from the Json object
        /// </summary>
        public override CpImportPreview Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop uses it to find the matching end token and to
            // pick out only direct child properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start token other than an object or array, such as a string, number or null,
            // fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts unset. IsSet later tells a key that never appeared apart from one
            // that appeared with a JSON null.
            Option<string?> fileName = default;
            Option<string?> fileSha = default;
            Option<int?> headerRow = default;
            Option<List<CpImportColumn>?> columns = default;
            Option<List<CpImportRow>?> rows = default;
            Option<CpImportTotals?> totals = default;
            Option<int?> issueCount = default;
            Option<int?> skippedRows = default;
            Option<bool?> mayDecideNonReimbursable = default;
            Option<CpImportPreview.FormatEnum?> format = default;
            Option<string?> sheetName = default;
            Option<List<CpLedgerColumn>?> knownColumns = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the start are handled. For an object read at depth 0,
                // its own keys sit at depth 1, while a key inside the totals object sits at depth
                // 2 and is passed over. Values of unknown keys are not skipped explicitly: this
                // loop simply reads past their tokens, and any nested keys in them fail this depth
                // test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key onto its value token, so each case below reads the value
                    // and not the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "fileName":
                            // A JSON null gives a null string here, which is recorded as set and
                            // rejected by the nullability checks after the loop. A non-string
                            // token makes GetString throw.
                            fileName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "fileSha":
                            fileSha = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "headerRow":
                            // A null token stores a set Option holding null. Any other token goes
                            // to GetInt32, which throws if it is not a number that fits in Int32.
                            headerRow = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "columns":
                            // JsonSerializer reads the whole array and leaves the reader on its
                            // closing token, so the loop carries on after it.
                            columns = new Option<List<CpImportColumn>?>(JsonSerializer.Deserialize<List<CpImportColumn>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rows":
                            rows = new Option<List<CpImportRow>?>(JsonSerializer.Deserialize<List<CpImportRow>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "totals":
                            totals = new Option<CpImportTotals?>(JsonSerializer.Deserialize<CpImportTotals?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "issueCount":
                            issueCount = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "skippedRows":
                            skippedRows = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "mayDecideNonReimbursable":
                            mayDecideNonReimbursable = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                            break;
                        case "format":
                            string? formatRawValue = utf8JsonReader.GetString();
                            // A JSON null for format leaves the Option unset, as if the key were
                            // absent. Here continue moves to the next token of the while loop.
                            if (formatRawValue == null)
                                continue;
                            
                            CpImportPreview.FormatEnum? formatValue = CpImportPreview.FormatEnumFromStringOrDefault(formatRawValue);
                            // A string that FormatEnumFromStringOrDefault cannot map comes back as
                            // null, and that fails the whole read with JsonException.
                            if (formatValue is null)
                                throw new JsonException();
                            
                            format = new Option<CpImportPreview.FormatEnum?>(formatValue);
                            break;
                        case "sheetName":
                            sheetName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "knownColumns":
                            knownColumns = new Option<List<CpLedgerColumn>?>(JsonSerializer.Deserialize<List<CpLedgerColumn>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                }
            }
            // Presence checks run first and throw ArgumentException naming the missing field.
            // Format, sheetName and knownColumns are not required.
            if (!fileName.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(fileName));

            if (!fileSha.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(fileSha));

            if (!headerRow.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(headerRow));

            if (!columns.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(columns));

            if (!rows.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(rows));

            if (!totals.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(totals));

            if (!issueCount.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(issueCount));

            if (!skippedRows.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(skippedRows));

            if (!mayDecideNonReimbursable.IsSet)
                throw new ArgumentException("Property is required for class CpImportPreview.", nameof(mayDecideNonReimbursable));

            // A required key sent as JSON null passes the presence check and is rejected here with
            // ArgumentNullException. The optional keys are checked only when set, so an explicit
            // null for sheetName or knownColumns also fails.
            if (fileName.IsSet && fileName.Value == null)
                throw new ArgumentNullException(nameof(fileName), "Property is not nullable for class CpImportPreview.");

            if (fileSha.IsSet && fileSha.Value == null)
                throw new ArgumentNullException(nameof(fileSha), "Property is not nullable for class CpImportPreview.");

            if (headerRow.IsSet && headerRow.Value == null)
                throw new ArgumentNullException(nameof(headerRow), "Property is not nullable for class CpImportPreview.");

            if (columns.IsSet && columns.Value == null)
                throw new ArgumentNullException(nameof(columns), "Property is not nullable for class CpImportPreview.");

            if (rows.IsSet && rows.Value == null)
                throw new ArgumentNullException(nameof(rows), "Property is not nullable for class CpImportPreview.");

            if (totals.IsSet && totals.Value == null)
                throw new ArgumentNullException(nameof(totals), "Property is not nullable for class CpImportPreview.");

            if (issueCount.IsSet && issueCount.Value == null)
                throw new ArgumentNullException(nameof(issueCount), "Property is not nullable for class CpImportPreview.");

            if (skippedRows.IsSet && skippedRows.Value == null)
                throw new ArgumentNullException(nameof(skippedRows), "Property is not nullable for class CpImportPreview.");

            if (mayDecideNonReimbursable.IsSet && mayDecideNonReimbursable.Value == null)
                throw new ArgumentNullException(nameof(mayDecideNonReimbursable), "Property is not nullable for class CpImportPreview.");

            if (format.IsSet && format.Value == null)
                throw new ArgumentNullException(nameof(format), "Property is not nullable for class CpImportPreview.");

            if (sheetName.IsSet && sheetName.Value == null)
                throw new ArgumentNullException(nameof(sheetName), "Property is not nullable for class CpImportPreview.");

            if (knownColumns.IsSet && knownColumns.Value == null)
                throw new ArgumentNullException(nameof(knownColumns), "Property is not nullable for class CpImportPreview.");

            // The checks above back the non-null assertions on the required values. The three
            // optional Options are handed over unchanged, so the model can tell absent from set.
            return new CpImportPreview(fileName.Value!, fileSha.Value!, headerRow.Value!.Value!, columns.Value!, rows.Value!, totals.Value!, issueCount.Value!.Value!, skippedRows.Value!.Value!, mayDecideNonReimbursable.Value!.Value!, format, sheetName, knownColumns);
        }
    
        /// <summary>
        /// Serializes a CpImportPreview
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpImportPreview cpImportPreview, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write writes the surrounding braces. WriteProperties only emits name/value pairs
            // into an object that is already open.
            writer.WriteStartObject();

            WriteProperties(writer, cpImportPreview, jsonSerializerOptions);
            writer.WriteEndObject();
        }
    
        /// <summary>
        /// Serializes the properties of CpImportPreview
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpImportPreview cpImportPreview, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first property is written, so a rejected instance
            // leaves only the opening brace from Write in the output.
            if (cpImportPreview.FileName == null)
                throw new ArgumentNullException(nameof(cpImportPreview.FileName), "Property is required for class CpImportPreview.");

            if (cpImportPreview.FileSha == null)
                throw new ArgumentNullException(nameof(cpImportPreview.FileSha), "Property is required for class CpImportPreview.");

            if (cpImportPreview.Columns == null)
                throw new ArgumentNullException(nameof(cpImportPreview.Columns), "Property is required for class CpImportPreview.");

            if (cpImportPreview.Rows == null)
                throw new ArgumentNullException(nameof(cpImportPreview.Rows), "Property is required for class CpImportPreview.");

            if (cpImportPreview.Totals == null)
                throw new ArgumentNullException(nameof(cpImportPreview.Totals), "Property is required for class CpImportPreview.");

            // An optional member that is set but null is rejected here instead of being written as
            // JSON null.
            if (cpImportPreview.SheetNameOption.IsSet && cpImportPreview.SheetName == null)
                throw new ArgumentNullException(nameof(cpImportPreview.SheetName), "Property is required for class CpImportPreview.");

            if (cpImportPreview.KnownColumnsOption.IsSet && cpImportPreview.KnownColumns == null)
                throw new ArgumentNullException(nameof(cpImportPreview.KnownColumns), "Property is required for class CpImportPreview.");

            // The required properties are written unconditionally, in a fixed order.
            writer.WriteString("fileName", cpImportPreview.FileName);

            writer.WriteString("fileSha", cpImportPreview.FileSha);

            writer.WriteNumber("headerRow", cpImportPreview.HeaderRow);

            // Each property name is emitted separately, and the lists and totals are then written
            // by JsonSerializer with the caller's options.
            writer.WritePropertyName("columns");
            JsonSerializer.Serialize(writer, cpImportPreview.Columns, jsonSerializerOptions);
            writer.WritePropertyName("rows");
            JsonSerializer.Serialize(writer, cpImportPreview.Rows, jsonSerializerOptions);
            writer.WritePropertyName("totals");
            JsonSerializer.Serialize(writer, cpImportPreview.Totals, jsonSerializerOptions);
            writer.WriteNumber("issueCount", cpImportPreview.IssueCount);

            writer.WriteNumber("skippedRows", cpImportPreview.SkippedRows);

            writer.WriteBoolean("mayDecideNonReimbursable", cpImportPreview.MayDecideNonReimbursable);

            // Format is left out when it is unset or null. Otherwise FormatEnumToJsonValue turns
            // the enum back into its JSON string.
            if (cpImportPreview.FormatOption.IsSet && cpImportPreview.FormatOption.Value != null)
            {
                var formatRawValue = CpImportPreview.FormatEnumToJsonValue(cpImportPreview.FormatOption.Value.Value);
                writer.WriteString("format", formatRawValue);
            }
            
            // If SheetNameOption is set here, its value is non-null, because the check at the top
            // already threw for a set null.
            if (cpImportPreview.SheetNameOption.IsSet)
                writer.WriteString("sheetName", cpImportPreview.SheetName);

            // Same rule as sheetName: the key is written only when set, and a set null has already
            // been rejected above.
            if (cpImportPreview.KnownColumnsOption.IsSet)
            {
                writer.WritePropertyName("knownColumns");
                JsonSerializer.Serialize(writer, cpImportPreview.KnownColumns, jsonSerializerOptions);
            }
        }
    }
}
