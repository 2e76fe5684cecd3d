/*
 * Reads and writes ReportField objects as JSON, handling the four properties key, label, value and
 * required by hand. Read walks one object's own properties and records each in an Option, so a
 * missing key differs from a null one. It builds the field only once all four are present and
 * non-null. Write opens the object and delegates to WriteProperties, which rejects a null Key,
 * Label or Value and then writes all four keys, so its output passes Read's checks.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model { 
    /// <summary>
    /// A JsonConverter for type <see cref="ReportField" />
    /// </summary>
    public class ReportFieldJsonConverter : JsonConverter<ReportField>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReportField" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override ReportField Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starting depth; this field's keys are exactly one level deeper, and its closing
            // brace returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a scalar or null value raises
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays unset until its key is read, even if the value read is a JSON
            // null.
            Option<string> key = default;
            Option<string> label = default;
            Option<string> value = default;
            Option<bool?> required = default;

            while (utf8JsonReader.Read())
            {
                // Ends only at the closing token of this value; closing tokens of nested
                // containers are deeper.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Skips names nested inside the values of unrecognized keys.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "key":
                            // GetString keeps a JSON null as null for the checks after the loop
                            // and throws InvalidOperationException on a non-string token; the same
                            // holds for label and value.
                            key = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "value":
                            value = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "required":
                            // A JSON null becomes a null bool? instead of reaching GetBoolean,
                            // which throws on null and on any other non-boolean token.
                            required = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are skipped; with a repeated key, the last value wins.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all four keys before nullability, so
            // {"key":"k","label":"L","required":true} fails here naming value, while "value": null
            // fails below with ArgumentNullException.
            if (!key.IsSet)
                throw new ArgumentException("Property is required for class ReportField.", nameof(key));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class ReportField.", nameof(label));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReportField.", nameof(value));

            if (!required.IsSet)
                throw new ArgumentException("Property is required for class ReportField.", nameof(required));

            // Every ReportField property is non-nullable, so each key that is set but null is
            // rejected.
            if (key.IsSet && key.Value == null)
                throw new ArgumentNullException(nameof(key), "Property is not nullable for class ReportField.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class ReportField.");

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReportField.");

            if (required.IsSet && required.Value == null)
                throw new ArgumentNullException(nameof(required), "Property is not nullable for class ReportField.");

            // required.Value.Value unwraps the Option and then the bool?, both proven present and
            // non-null above.
            return new ReportField(key.Value!, label.Value!, value.Value!, required.Value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReportField" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportField"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReportField reportField, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Braces are written here and not in WriteProperties, so WriteProperties can also fill
            // an object the caller has already opened.
            WriteProperties(writer, reportField, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="ReportField" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportField"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReportField reportField, JsonSerializerOptions jsonSerializerOptions)
        {
            // All three string properties are checked before the first write, so this method
            // produces no partial output for an invalid field.
            if (reportField.Key == null)
                throw new ArgumentNullException(nameof(reportField.Key), "Property is required for class ReportField.");

            if (reportField.Label == null)
                throw new ArgumentNullException(nameof(reportField.Label), "Property is required for class ReportField.");

            if (reportField.Value == null)
                throw new ArgumentNullException(nameof(reportField.Value), "Property is required for class ReportField.");

            writer.WriteString("key", reportField.Key);

            writer.WriteString("label", reportField.Label);

            writer.WriteString("value", reportField.Value);

            // Required is a non-nullable bool and needs no check; after it, all four keys have
            // been written.
            writer.WriteBoolean("required", reportField.Required);
        }
    }
}
