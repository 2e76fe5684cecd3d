/*
 * Converts ReadOkSheetPage to and from JSON with System.Text.Json, using a "kind" property and a
 * "value" property. Read walks tokens from the opening object or array to its matching end token.
 * It collects only direct properties into Option holders, then requires both to be present and
 * non-null before calling the constructor. Write opens an object and hands off to WriteProperties,
 * which emits both properties through the same serializer options Read uses, so the enum and
 * SheetPage formats follow whatever converters those options carry.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOkSheetPage" />
    /// </summary>
    public class ReadOkSheetPageJsonConverter : JsonConverter<ReadOkSheetPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkSheetPage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOkSheetPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token decides which end token closes this value and which
            // property names belong directly to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted, but its elements never carry property names one level
            // down, so such input always reaches the missing-kind error below.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOkSheetPage.KindEnum?> kind = default;
            Option<SheetPage?> value = default;

            // The depth checks stop nested objects inside "value" from ending the loop or being
            // taken for top-level properties.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which each case below
                    // consumes in full.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // Reads the enum through the serializer options, so the accepted JSON
                            // form depends on the converters registered there; a repeated key
                            // overwrites the earlier one.
                            kind = new Option<ReadOkSheetPage.KindEnum?>(JsonSerializer.Deserialize<ReadOkSheetPage.KindEnum?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "value":
                            value = new Option<SheetPage?>(JsonSerializer.Deserialize<SheetPage?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip moves past the whole unknown value, including any nested object
                            // or array.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Option tells an absent property from an explicit null: an object with only "kind"
            // fails at the value check with ArgumentException, while "value": null fails with
            // ArgumentNullException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkSheetPage.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOkSheetPage.");

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkSheetPage.", nameof(value));

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReadOkSheetPage.");

            // The checks above ensure both values are non-null, so the nullable enum can be
            // unwrapped with .Value.
            ReadOkSheetPage result = new ReadOkSheetPage(kind.Value!.Value, value.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkSheetPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSheetPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOkSheetPage readOkSheetPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Property writing is kept separate so that callers can place these properties inside
            // an object they open themselves.
            WriteProperties(writer, readOkSheetPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOkSheetPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSheetPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkSheetPage readOkSheetPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Kind is written through the same options that Read uses, so both directions share
            // one format.
            writer.WritePropertyName("kind");
            JsonSerializer.Serialize(writer, readOkSheetPage.Kind, jsonSerializerOptions);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkSheetPage.Value, jsonSerializerOptions);
        }
    }
}
