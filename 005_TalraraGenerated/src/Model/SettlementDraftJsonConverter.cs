/*
 * Reads and writes the JSON form of SettlementDraft, whose only property, lines, is required. Read
 * walks the tokens the same way as the SettingsDraft converter: it hands the lines array to the
 * serializer and passes over every other property. After the loop it requires that the array was
 * present and not null. Write always emits lines and refuses a null list.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SettlementDraft" />
    /// </summary>
    public class SettlementDraftJsonConverter : JsonConverter<SettlementDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="SettlementDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <returns></returns>
        public override SettlementDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starting depth. Only the closing token and the property names positioned relative to
            // it are acted on.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset until a lines property is seen, so a missing property and a null one
            // raise different exceptions below.
            Option<List<SettlementLineDraft>?> lines = default;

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
                        case "lines":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket. An element that fails to convert throws out of the
                            // whole read.
                            lines = new Option<List<SettlementLineDraft>?>(JsonSerializer.Deserialize<List<SettlementLineDraft>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing property gives ArgumentException. For example, {} fails here, while
            // {"lines":[]} passes with an empty list.
            if (!lines.IsSet)
                throw new ArgumentException("Property is required for class SettlementDraft.", nameof(lines));

            // {"lines":null} reaches this check: the serializer returns null for the null token
            // and the Option is set, so ArgumentNullException follows.
            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class SettlementDraft.");

            return new SettlementDraft(lines.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SettlementDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="settlementDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(Utf8JsonWriter writer, SettlementDraft settlementDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, settlementDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SettlementDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="settlementDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, SettlementDraft settlementDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Unlike the optional SettingsDraft properties, lines is always written, so a null
            // list throws instead of being left out.
            if (settlementDraft.Lines == null)
                throw new ArgumentNullException(nameof(settlementDraft.Lines), "Property is required for class SettlementDraft.");

            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, settlementDraft.Lines, jsonSerializerOptions);
        }
    }
}
