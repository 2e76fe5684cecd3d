/*
 * Reads and writes a NotifyPref as a JSON object with a "kind" string and an "alert" boolean. Read
 * walks the tokens of one object and picks up only its own top-level properties. It then checks
 * that both were present and non-null before calling the constructor. Write emits the two
 * properties through WriteProperties, converting kind with NotifyPrefKindValueConverter.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NotifyPref" />
    /// </summary>
    public class NotifyPrefJsonConverter : JsonConverter<NotifyPref>
    {
        /// <summary>
        /// Deserializes json to <see cref="NotifyPref" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override NotifyPref Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks the object's own level: its properties sit one level deeper
            // and its closing token at this same depth, which is how nested values are kept out.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted too, but an array holds no property names at the next
            // depth, so such input always ends at the missing-kind check.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<NotifyPrefKind?> kind = default;
            Option<bool?> alert = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token. If an unrecognised property's value is an object
                    // or array, the loop then walks it, and its deeper tokens match neither the
                    // break tests nor the property test.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // Converted by whatever converter the options supply for
                            // NotifyPrefKind?; a repeated "kind" property overwrites the earlier
                            // one.
                            kind = new Option<NotifyPrefKind?>(JsonSerializer.Deserialize<NotifyPrefKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "alert":
                            // GetBoolean throws InvalidOperationException for a non-boolean token,
                            // such as the string "true".
                            alert = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absence is checked before nullness. For example, {"kind":"sheet-submitted"} fails
            // here on alert with ArgumentException, while {"kind":null,"alert":true} passes these
            // checks and fails below with ArgumentNullException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class NotifyPref.", nameof(kind));

            if (!alert.IsSet)
                throw new ArgumentException("Property is required for class NotifyPref.", nameof(alert));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class NotifyPref.");

            if (alert.IsSet && alert.Value == null)
                throw new ArgumentNullException(nameof(alert), "Property is not nullable for class NotifyPref.");

            return new NotifyPref(kind.Value.Value, alert.Value.Value);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyPref" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyPref"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyPref notifyPref, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, notifyPref, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyPref" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyPref"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NotifyPref notifyPref, JsonSerializerOptions jsonSerializerOptions)
        {
            // Kind is written through the value converter rather than the options, so an undefined
            // Kind throws NotImplementedException. SheetApproved with Alert true gives
            // {"kind":"sheet-approved","alert":true}.
            var kindRawValue = NotifyPrefKindValueConverter.ToJsonValue(notifyPref.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteBoolean("alert", notifyPref.Alert);
        }
    }
}
