/*
 * Converts StudioDeletionRequestList to and from JSON. Read scans one object for items and next,
 * requires items to be present and non-null, and passes next as an Option so the model knows
 * whether it was sent. Write opens an object and calls WriteProperties, which serializes items
 * with the same options and writes next only when its Option is set.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioDeletionRequestList" />
    /// </summary>
    public class StudioDeletionRequestListJsonConverter : JsonConverter<StudioDeletionRequestList>
    {
        /// <summary>
        /// Returns a <see cref="StudioDeletionRequestList" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioDeletionRequestList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's property names sit one level below this depth. The requests inside
            // items are consumed whole by the serializer, so the loop never sees their tokens.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an opening token throws JsonException. An opening array yields no
            // properties and then fails the items check.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset, and a duplicate property replaces the earlier value.
            Option<List<StudioDeletionRequest>?> items = default;
            Option<string?> next = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "items":
                            // Each element goes through whatever converter the options supply for
                            // StudioDeletionRequest. The call consumes the whole array and leaves
                            // the reader on its closing bracket. An empty array gives an empty
                            // list, which passes the checks.
                            items = new Option<List<StudioDeletionRequest>?>(JsonSerializer.Deserialize<List<StudioDeletionRequest>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "next":
                            // A JSON null sets next to null, and a non-string token makes
                            // GetString throw InvalidOperationException.
                            next = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown properties are ignored, along with any nested content they hold.
                        default:
                            break;
                    }
                }
            }

            // A missing items throws ArgumentException and "items": null throws
            // ArgumentNullException; next has no checks.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class StudioDeletionRequestList.", nameof(items));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class StudioDeletionRequestList.");

            // next is passed as the Option itself, so an absent next and a null next stay
            // distinct.
            return new StudioDeletionRequestList(items.Value!, next);
        }

        /// <summary>
        /// Serializes a <see cref="StudioDeletionRequestList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDeletionRequestList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioDeletionRequestList studioDeletionRequestList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioDeletionRequestList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioDeletionRequestList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDeletionRequestList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioDeletionRequestList studioDeletionRequestList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before the items name is written, so a null list throws before any field is
            // output.
            if (studioDeletionRequestList.Items == null)
                throw new ArgumentNullException(nameof(studioDeletionRequestList.Items), "Property is required for class StudioDeletionRequestList.");

            writer.WritePropertyName("items");
            // Serialized with the same options, so each element uses the converter those options
            // resolve.
            JsonSerializer.Serialize(writer, studioDeletionRequestList.Items, jsonSerializerOptions);
            // next is left out when unset, written as null when set to null, and written as a
            // string otherwise.
            if (studioDeletionRequestList.NextOption.IsSet)
                if (studioDeletionRequestList.NextOption.Value != null)
                    writer.WriteString("next", studioDeletionRequestList.Next);
                else
                    writer.WriteNull("next");
        }
    }
}
