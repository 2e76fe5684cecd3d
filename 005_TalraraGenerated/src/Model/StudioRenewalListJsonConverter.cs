/*
 * Converts StudioRenewalList to and from a JSON object with one required property, "items". Read
 * scans the top-level names and passes the items value to the serializer as a list of
 * StudioRenewal, using the caller's options. It then requires the list to be present and not null.
 * Write wraps WriteProperties in braces, and WriteProperties rejects a null list before
 * serializing it.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="StudioRenewalList" />
    /// </summary>
    public class StudioRenewalListJsonConverter : JsonConverter<StudioRenewalList>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioRenewalList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioRenewalList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The loop ends only at the closing token at this depth, so the nested items array
            // cannot end it early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<StudioRenewal>?> items = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties count. Names inside the elements of items are deeper and
                // are skipped, in case the loop reaches them.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // The serializer reads the whole array and leaves the reader on its
                            // closing bracket. Each element goes through whatever converter the
                            // options supply for StudioRenewal, and a JSON null yields a null
                            // list.
                            items = new Option<List<StudioRenewal>?>(JsonSerializer.Deserialize<List<StudioRenewal>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing items throws ArgumentException, and "items": null throws
            // ArgumentNullException. An empty array passes and gives an empty list.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewalList.", nameof(items));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class StudioRenewalList.");

            return new StudioRenewalList(items.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioRenewalList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioRenewalList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioRenewalList studioRenewalList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioRenewalList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="StudioRenewalList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioRenewalList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, StudioRenewalList studioRenewalList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is refused before the property name is written, so no dangling name is
            // left in the writer.
            if (studioRenewalList.Items == null)
                throw new ArgumentNullException(nameof(studioRenewalList.Items), "Property is required for class StudioRenewalList.");

            writer.WritePropertyName("items");
            // Elements are written with the caller's options, so each StudioRenewal goes through
            // whatever converter those options hold.
            JsonSerializer.Serialize(writer, studioRenewalList.Items, jsonSerializerOptions);
        }
    }
}
