/*
 * Converts AlertTargetSync to and from JSON by walking tokens directly. Read captures a top-level
 * "screen" string, maps it with ScreenEnumFromStringOrDefault and requires it before building the
 * object. Write opens an object and lets WriteProperties emit the screen's JSON string.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type `AlertTargetSync`
    /// </summary>
    public class AlertTargetSyncJsonConverter : JsonConverter<AlertTargetSync>
    {
        /// <summary>
        /// Deserializes json to <see cref="AlertTargetSync"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AlertTargetSync Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Direct property names are one deeper, and the matching
            // close returns here.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is allowed, but nothing inside it matches the property depth, so the
            // screen check after the loop throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays at its default until "screen" is read, and IsSet reports whether that
            // happened.
            Option<AlertTargetSync.ScreenEnum?> screen = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Deeper names, such as those inside an unknown property's object value, do not
                // match and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "screen":
                            // A JSON null returns null, and continue leaves screen unset for the
                            // required check. Non-string tokens make GetString throw.
                            string? screenRawValue = utf8JsonReader.GetString();
                            if (screenRawValue == null)
                                continue;

                            AlertTargetSync.ScreenEnum? screenFromStringValue = AlertTargetSync.ScreenEnumFromStringOrDefault(screenRawValue);

                            // Only the exact, case-sensitive string "sync" maps to a member. For
                            // example, "Sync" or "SYNC" raises JsonException.
                            if (screenFromStringValue == null)
                                throw new JsonException();

                            screen = new Option<AlertTargetSync.ScreenEnum?>(screenFromStringValue);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing screen raises ArgumentException, not JsonException.
            if (!screen.IsSet)
                throw new ArgumentException("Property is required for class AlertTargetSync.", nameof(screen));

            if (screen.IsSet && screen.Value == null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class AlertTargetSync.");

            // Unwraps the Option and then the nullable enum, both already checked.
            return new AlertTargetSync(screen.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AlertTargetSync"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetSync"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            AlertTargetSync alertTargetSync,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, alertTargetSync, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="AlertTargetSync"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetSync"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AlertTargetSync alertTargetSync, JsonSerializerOptions jsonSerializerOptions)
        {
            // Sync is 1, so a Screen left at 0 makes ScreenEnumToJsonValue throw
            // NotImplementedException.
            var screenRawValue = AlertTargetSync.ScreenEnumToJsonValue(alertTargetSync.Screen);
            writer.WriteString("screen", screenRawValue);
        }
    }
}
