/*
 * Converts a PriceCopyDraft to and from a JSON object with the optional properties "price" and
 * "effectiveOn". Read records which of these properties appear, and whether each is null, in
 * Option values and passes both to the constructor. WriteProperties mirrors this: an unset Option
 * is omitted, a set Option holding null is written as JSON null, and a value is written as a
 * string.
 */
using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable enable

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type `PriceCopyDraft`
    /// </summary>
    public class PriceCopyDraftJsonConverter : JsonConverter<PriceCopyDraft>
    {
        /// <summary>
        /// The format to use to serialize EffectiveOn
        /// </summary>
        public string EffectiveOnFormat { get; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="PriceCopyDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PriceCopyDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {            int currentDepth = utf8JsonReader.CurrentDepth;

            // As in other object converters, the reader must be on a StartObject or StartArray
            // token.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // No required or null checks follow the loop. An empty object {} yields a draft with
            // both Options unset.
            Option<string?> price = default;
            Option<DateOnly?> effectiveOn = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps property names inside nested values from being read as
                // fields of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "price":
                            // Price is read directly with GetString. A JSON null gives a set
                            // Option holding null, and a numeric token makes GetString throw
                            // InvalidOperationException.
                            price = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "effectiveOn":
                            // The date goes through the serializer options, so its text format
                            // depends on the DateOnly handling registered there. A JSON null gives
                            // a set Option holding null.
                            effectiveOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unrecognised property names are ignored.
                        default:
                            break;
                    }
                }
            }            return new PriceCopyDraft(price, effectiveOn);        }

        /// <summary>
        /// Serializes a <see cref="PriceCopyDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceCopyDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PriceCopyDraft priceCopyDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, priceCopyDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PriceCopyDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceCopyDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PriceCopyDraft priceCopyDraft, JsonSerializerOptions jsonSerializerOptions)
        {

            // The else binds to the inner if. An unset Option therefore writes nothing, while a
            // set Option holding null writes "price": null.
            if (priceCopyDraft.PriceOption.IsSet)
                if (priceCopyDraft.PriceOption.Value != null)
                    writer.WriteString("price", priceCopyDraft.Price);
                else
                    writer.WriteNull("price");

            if (priceCopyDraft.EffectiveOnOption.IsSet)
                if (priceCopyDraft.EffectiveOnOption.Value != null)
                    writer.WriteString("effectiveOn", priceCopyDraft.EffectiveOnOption.Value.Value.ToString(EffectiveOnFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("effectiveOn");
        }
    }
}
