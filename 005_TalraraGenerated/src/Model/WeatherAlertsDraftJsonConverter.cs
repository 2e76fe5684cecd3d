/*
 * Reads and writes the JSON form of WeatherAlertsDraft, an object with the two booleans "enabled"
 * and "outlook". Read walks the tokens of one object and keeps only its direct properties. It then
 * rejects a missing field with ArgumentException and a null one with ArgumentNullException before
 * building the draft. Write opens an object and hands the fields to WriteProperties, which can
 * also be called on its own to add them to an object that is already open.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WeatherAlertsDraft" />
    /// </summary>
    public class WeatherAlertsDraftJsonConverter : JsonConverter<WeatherAlertsDraft>
    {
        /// <summary>
        /// Returns a WeatherAlertsDraft from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WeatherAlertsDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token lets the loop find its own closing token and tell
            // top-level property names apart from names inside nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also accepted. Its items are never property names one level down,
            // so no field gets set and the required checks below throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts at the default Option, which the checks below treat as missing. A
            // JSON null is stored as a set Option holding null, so absent and null stay distinct.
            Option<bool?> enabled = default;
            Option<bool?> outlook = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count. Tokens inside nested or
                // unknown values pass through the loop and are ignored. A repeated name overwrites
                // the earlier value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value. GetBoolean below throws when that value
                    // is neither true, false nor null, for example the string "true".
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "enabled":
                            enabled = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "outlook":
                            outlook = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All missing-field checks run before the null checks, so an object lacking enabled
            // and holding null for outlook reports enabled as missing.
            if (!enabled.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlertsDraft.", nameof(enabled));

            if (!outlook.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlertsDraft.", nameof(outlook));

            if (enabled.IsSet && enabled.Value == null)
                throw new ArgumentNullException(nameof(enabled), "Property is not nullable for class WeatherAlertsDraft.");

            if (outlook.IsSet && outlook.Value == null)
                throw new ArgumentNullException(nameof(outlook), "Property is not nullable for class WeatherAlertsDraft.");

            // Both Options are known to be set and non-null here, so the double Value unwraps
            // first the Option and then the Nullable.
            return new WeatherAlertsDraft(enabled.Value.Value, outlook.Value.Value);
        }

        /// <summary>
        /// Serializes a WeatherAlertsDraft
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherAlertsDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WeatherAlertsDraft weatherAlertsDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The object braces stay in Write so that WriteProperties can be reused to append
            // these fields inside another object.
            WriteProperties(writer, weatherAlertsDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="WeatherAlertsDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherAlertsDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WeatherAlertsDraft weatherAlertsDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both booleans are always written, matching the two fields Read requires.
            writer.WriteBoolean("enabled", weatherAlertsDraft.Enabled);

            writer.WriteBoolean("outlook", weatherAlertsDraft.Outlook);
        }
    }
}
