/*
 * Converts StudioContactRequestList to and from JSON: a required items array and an optional next
 * string. Read scans the top-level properties of one object and deserializes items as a list
 * through the serializer options, so each element uses whatever converter those options supply for
 * StudioContactRequest. It then requires items to be present and non-null. Next is kept as an
 * Option, and Write emits it only when set, so an absent next stays absent and an explicit null is
 * written back as null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    public class StudioContactRequestListJsonConverter : JsonConverter<StudioContactRequestList>
    {

        public StudioContactRequestListJsonConverter()
        {
            
        }
        /// <summary>
        /// Returns a StudioContactRequestList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioContactRequestList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; it marks the matching closing token and the level at
            // which property names are read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<StudioContactRequest>?> items = default;
            Option<string?> next = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start reach the switch. The keys inside each
                // items element are consumed by the list deserialization instead.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket. An empty array gives an empty list, while a JSON
                            // null gives a set Option holding null.
                            items = new Option<List<StudioContactRequest>?>(JsonSerializer.Deserialize<List<StudioContactRequest>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "next":
                            // A JSON null sets the Option with null, which is allowed for next.
                            next = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing items property throws ArgumentException, while "items": null throws
            // ArgumentNullException at the next check.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequestList.", nameof(items));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class StudioContactRequestList.");

            // Next is passed as its Option so the model keeps an absent value apart from a null
            // one.
            return new StudioContactRequestList(items.Value!, next);
        }

        /// <summary>
        /// Serializes a StudioContactRequestList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioContactRequestList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioContactRequestList studioContactRequestList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioContactRequestList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StudioContactRequestList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioContactRequestList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioContactRequestList studioContactRequestList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before any output, so a null list throws without writing a partial object.
            if (studioContactRequestList.Items == null)
                throw new ArgumentNullException(nameof(studioContactRequestList.Items), "Property is required for class StudioContactRequestList.");

            writer.WritePropertyName("items");
            // Each element is serialized through the options, so which element converter runs
            // depends on how those options are configured.
            JsonSerializer.Serialize(writer, studioContactRequestList.Items, jsonSerializerOptions);
            // An unset next is omitted; a set next writes either the string or JSON null.
            if (studioContactRequestList.NextOption.IsSet)
                if (studioContactRequestList.NextOption.Value != null)
                    writer.WriteString("next", studioContactRequestList.Next);
                else
                    writer.WriteNull("next");
        }
    }
}
