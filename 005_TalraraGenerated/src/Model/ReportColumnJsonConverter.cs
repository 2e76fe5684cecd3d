/*
 * Converts ReportColumn objects to and from JSON by walking reader tokens by hand. Read collects
 * key, header and numeric into Option holders, then requires all three to be present and non-null
 * before building the column. Write wraps WriteProperties in an object, and WriteProperties emits
 * all three keys. Example: {"key":"qty","header":"Qty","numeric":true} reads back as
 * ReportColumn("qty", "Qty", true).
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model { 
    /// <summary>
    /// A JsonConverter for type <see cref="ReportColumn" />
    /// </summary>
    public class ReportColumnJsonConverter : JsonConverter<ReportColumn>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReportColumn" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override ReportColumn Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so that only names exactly one level deeper count as this column's
            // properties; for example, a column object starting at depth 3 has its keys at depth
            // 4.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any scalar start, a JSON null included, is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset until its key is seen; a key present with a JSON null still counts as set,
            // holding null.
            Option<string> key = default;
            Option<string> header = default;
            Option<bool?> numeric = default;

            // Stops at the end token that returns to the starting depth; end tokens of nested
            // containers pass through.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names at deeper levels, inside the values of unknown keys, are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "key":
                            // A non-string token makes GetString throw InvalidOperationException;
                            // a JSON null is stored as null for the check after the loop.
                            key = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "header":
                            header = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "numeric":
                            // A JSON null is stored as a null bool? rather than passed to
                            // GetBoolean, which would throw.
                            numeric = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are ignored, and a repeated key overwrites the earlier one,
                        // so the last one wins.
                        default:
                            break;
                    }
                }
            }

            // Missing keys raise ArgumentException before any null check; for example,
            // {"key":"qty","header":"Qty"} fails here, naming numeric.
            if (!key.IsSet)
                throw new ArgumentException("Property is required for class ReportColumn.", nameof(key));

            if (!header.IsSet)
                throw new ArgumentException("Property is required for class ReportColumn.", nameof(header));

            if (!numeric.IsSet)
                throw new ArgumentException("Property is required for class ReportColumn.", nameof(numeric));

            // No column property may be null: "numeric": null with the other keys present raises
            // ArgumentNullException.
            if (key.IsSet && key.Value == null)
                throw new ArgumentNullException(nameof(key), "Property is not nullable for class ReportColumn.");

            if (header.IsSet && header.Value == null)
                throw new ArgumentNullException(nameof(header), "Property is not nullable for class ReportColumn.");

            if (numeric.IsSet && numeric.Value == null)
                throw new ArgumentNullException(nameof(numeric), "Property is not nullable for class ReportColumn.");

            // numeric.Value.Value unwraps the Option and then the bool?, which is already proven
            // non-null above.
            return new ReportColumn(key.Value!, header.Value!, numeric.Value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReportColumn" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportColumn"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReportColumn reportColumn, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces, so it can also append these keys to an object the
            // caller has already opened.
            WriteProperties(writer, reportColumn, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="ReportColumn" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportColumn"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReportColumn reportColumn, JsonSerializerOptions jsonSerializerOptions)
        {
            // Key and Header are validated before any write, so no keys are emitted for a column
            // missing either.
            if (reportColumn.Key == null)
                throw new ArgumentNullException(nameof(reportColumn.Key), "Property is required for class ReportColumn.");

            if (reportColumn.Header == null)
                throw new ArgumentNullException(nameof(reportColumn.Header), "Property is required for class ReportColumn.");

            writer.WriteString("key", reportColumn.Key);

            writer.WriteString("header", reportColumn.Header);

            // Numeric is a plain bool and is always written, so all three keys appear, matching
            // what Read requires.
            writer.WriteBoolean("numeric", reportColumn.Numeric);
        }
    }
}
