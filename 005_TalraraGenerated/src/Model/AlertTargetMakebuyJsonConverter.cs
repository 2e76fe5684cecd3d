/*
 * Converts AlertTargetMakebuy to and from JSON by walking tokens directly. Read keeps only a
 * top-level "screen" string, maps it through ScreenEnumFromStringOrDefault and requires it before
 * building the object. Write wraps WriteProperties in an object, and WriteProperties emits the
 * screen as the string from ScreenEnumToJsonValue.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type `AlertTargetMakebuy`
    /// </summary>
    public class AlertTargetMakebuyJsonConverter : JsonConverter<AlertTargetMakebuy>
    {
        /// <summary>
        /// Deserializes json to <see cref="AlertTargetMakebuy"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AlertTargetMakebuy Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Top-level property names sit one level below it, and the
            // matching end token returns to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check, but its contents never yield a property at depth
            // plus one, so such input ends at the required-property check.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Left at its default until "screen" is read. IsSet afterwards tells whether the
            // property appeared.
            Option<AlertTargetMakebuy.ScreenEnum?> screen = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values, such as an unknown property holding an object, are
                // deeper and fall through without effect.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "screen":
                            // A JSON null gives a null string, and continue leaves screen unset. A
                            // non-string token makes GetString throw.
                            string? screenRawValue = utf8JsonReader.GetString();
                            if (screenRawValue == null)
                                continue;

                            AlertTargetMakebuy.ScreenEnum? screenFromStringValue = AlertTargetMakebuy.ScreenEnumFromStringOrDefault(screenRawValue);

                            // Matching uses string.Equals and so is ordinal and case-sensitive.
                            // "makebuy" maps to Makebuy, while "Makebuy" gives null and fails the
                            // read here.
                            if (screenFromStringValue == null)
                                throw new JsonException();

                            screen = new Option<AlertTargetMakebuy.ScreenEnum?>(screenFromStringValue);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing screen raises ArgumentException rather than JsonException.
            if (!screen.IsSet)
                throw new ArgumentException("Property is required for class AlertTargetMakebuy.", nameof(screen));

            if (screen.IsSet && screen.Value == null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class AlertTargetMakebuy.");

            // Unwraps the Option and then the nullable enum, both already checked.
            return new AlertTargetMakebuy(screen.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AlertTargetMakebuy"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetMakebuy"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            AlertTargetMakebuy alertTargetMakebuy,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, alertTargetMakebuy, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="AlertTargetMakebuy"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetMakebuy"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AlertTargetMakebuy alertTargetMakebuy, JsonSerializerOptions jsonSerializerOptions)
        {
            // ScreenEnum starts at 1, so an unassigned Screen of 0 has no member and makes
            // ScreenEnumToJsonValue throw NotImplementedException.
            var screenRawValue = AlertTargetMakebuy.ScreenEnumToJsonValue(alertTargetMakebuy.Screen);
            writer.WriteString("screen", screenRawValue);
        }
    }
}
