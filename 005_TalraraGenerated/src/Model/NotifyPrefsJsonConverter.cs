/*
 * Reads and writes a NotifyPrefs as a JSON object whose one required property, "kinds", is an
 * array of NotifyPref. Read scans only the object's own top-level properties, hands the kinds
 * value to the serializer options, then rejects a missing or null list. Write checks the list and
 * serializes it through the options as well.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NotifyPrefs" />
    /// </summary>
    public class NotifyPrefsJsonConverter : JsonConverter<NotifyPrefs>
    {
        /// <summary>
        /// Deserializes json to <see cref="NotifyPrefs" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override NotifyPrefs Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Properties count only one level below this depth, so names inside an unrecognised
            // property's nested value are walked past without being matched.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<NotifyPref>> kinds = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kinds":
                            // Each element is converted by whatever the options supply for
                            // NotifyPref. The reader is left on the array's closing token, so the
                            // loop carries on with the next property. An empty array gives an
                            // empty list.
                            kinds = new Option<List<NotifyPref>>(JsonSerializer.Deserialize<List<NotifyPref>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // {} fails here with ArgumentException. {"kinds":null} passes this check because the
            // property was present, and fails on the next one.
            if (!kinds.IsSet)
                throw new ArgumentException("Property is required for class NotifyPrefs.", nameof(kinds));

            if (kinds.IsSet && kinds.Value == null)
                throw new ArgumentNullException(nameof(kinds), "Property is not nullable for class NotifyPrefs.");

            return new NotifyPrefs(kinds.Value);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyPrefs" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyPrefs"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyPrefs notifyPrefs, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, notifyPrefs, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyPrefs" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyPrefs"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NotifyPrefs notifyPrefs, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is rejected before "kinds" is written, so no property name is left
            // without a value; an empty list is written as "kinds":[].
            if (notifyPrefs.Kinds == null)
                throw new ArgumentNullException(nameof(notifyPrefs.Kinds), "Property is required for class NotifyPrefs.");

            writer.WritePropertyName("kinds");
            // Elements are written in list order, each through the converter the options supply
            // for NotifyPref.
            JsonSerializer.Serialize(writer, notifyPrefs.Kinds, jsonSerializerOptions);
        }
    }
}
