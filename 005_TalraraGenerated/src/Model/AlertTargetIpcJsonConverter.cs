/*
 * Converts AlertTargetIpc to and from JSON by walking tokens directly. Read captures only the
 * top-level "screen" and "no" properties into Option holders. It then requires both to be present
 * and non-null before calling the two-argument constructor. Write opens an object and hands off to
 * WriteProperties, which emits screen as its JSON string and no through WriteNumber. Because
 * WriteProperties writes only name-value pairs, it can also fill an object that a caller has
 * already opened.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type `AlertTargetIpc`
    /// </summary>
    public class AlertTargetIpcJsonConverter : JsonConverter<AlertTargetIpc>
    {
        /// <summary>
        /// Deserializes json to <see cref="AlertTargetIpc"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AlertTargetIpc Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The object's own property names sit exactly one level
            // deeper, and its closing token comes back to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also accepted. Property names inside an array sit deeper than this
            // depth plus one, so nothing is captured and the required checks after the loop throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays at its default until its property is read, and IsSet tells the
            // checks after the loop whether the property appeared.
            Option<AlertTargetIpc.ScreenEnum?> screen = default;
            Option<int?> no = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips names that belong to nested values, such as an unknown
                // property holding an object, whose inner names sit two or more levels deeper.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Unknown names fall to the default case and are ignored. A repeated known
                    // name overwrites the value stored earlier.
                    switch (propertyName)
                    {
                        case "screen":
                            // GetString returns null for a JSON null and throws for a number or
                            // other non-string token. On null, continue leaves screen unset, so
                            // the missing-property check fails later.
                            string? screenRawValue = utf8JsonReader.GetString();
                            if (screenRawValue == null)
                                continue;

                            AlertTargetIpc.ScreenEnum? screenFromStringValue = AlertTargetIpc.ScreenEnumFromStringOrDefault(screenRawValue);

                            // A string the enum does not recognise fails the whole read with
                            // JsonException instead of being skipped.
                            if (screenFromStringValue == null)
                                throw new JsonException();

                            screen = new Option<AlertTargetIpc.ScreenEnum?>(screenFromStringValue);
                            break;
                        case "no":
                            // A JSON null is stored as a set but null value, which is rejected
                            // below. GetInt32 throws for non-number tokens and for numbers like
                            // 1.5 or 3000000000 that are not whole or do not fit an int.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing checks run before null checks. For example, {"screen": null, "no": 1}
            // reports screen as missing, because a null screen was never stored.
            if (!screen.IsSet)
                throw new ArgumentException("Property is required for class AlertTargetIpc.", nameof(screen));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class AlertTargetIpc.", nameof(no));

            if (screen.IsSet && screen.Value == null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class AlertTargetIpc.");

            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class AlertTargetIpc.");

            return new AlertTargetIpc(screen.Value!.Value!, no.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AlertTargetIpc"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetIpc"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            AlertTargetIpc alertTargetIpc,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only brackets WriteProperties with the object's start and end tokens.
            writer.WriteStartObject();

            WriteProperties(writer, alertTargetIpc, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="AlertTargetIpc"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetIpc"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AlertTargetIpc alertTargetIpc, JsonSerializerOptions jsonSerializerOptions)
        {
            var screenRawValue = AlertTargetIpc.ScreenEnumToJsonValue(alertTargetIpc.Screen);
            writer.WriteString("screen", screenRawValue);
            writer.WriteNumber("no", alertTargetIpc.No);
        }
    }
}
