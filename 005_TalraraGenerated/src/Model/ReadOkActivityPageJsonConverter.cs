/*
 * Turns a JSON object holding "kind" and "value" into a ReadOkActivityPage and back. Read walks
 * the tokens of one object, keeps the two top-level properties it knows and ignores any others,
 * then rejects the result if either is absent or null. Write opens an object and hands the body to
 * WriteProperties, which writes "kind" as its wire string and "value" through the serializer with
 * the caller's options.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOkActivityPage" />.
    /// </summary>
    public class ReadOkActivityPageJsonConverter : JsonConverter<ReadOkActivityPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkActivityPage" />.
        /// </summary>
        /// <param name="utf8JsonReader"><see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The <see cref="Type" /> being converted.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public override ReadOkActivityPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth marks where this object ends: with the start at depth 0,
            // its own property names sit at depth 1 and its closing brace is back at 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOkActivityPage.KindEnum?> kind = default;
            Option<ActivityPage?> value = default;

            while (utf8JsonReader.Read())
            {
                // Only the closing token at the starting depth ends the loop, so the end tokens of
                // a nested "value" or of an unknown nested property are stepped over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips names inside nested values, so in
                // {"extra":{"kind":"x"},...} the inner "kind" at depth 2 is never matched.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null for "kind" leaves kind unset, so it surfaces as the
                            // missing-property ArgumentException below rather than as a null
                            // error. An unrecognised string such as "error" throws JsonException
                            // instead.
                            if (kindRawValue == null)
                                continue;
                            if (ReadOkActivityPage.KindEnumFromStringOrDefault(kindRawValue) is ReadOkActivityPage.KindEnum kindRawValueEnum)
                                kind = new Option<ReadOkActivityPage.KindEnum?>(kindRawValueEnum);
                            else
                                throw new JsonException();
                            break;
                        case "value":
                            // Deserialize consumes the whole nested object and leaves the reader
                            // on its closing token, one level deeper than currentDepth, so the
                            // loop carries on.
                            value = new Option<ActivityPage?>(JsonSerializer.Deserialize<ActivityPage?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both presence checks throw ArgumentException, not JsonException, so code that
            // catches only JSON errors will not see a missing property.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkActivityPage.", "kind");

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkActivityPage.", "value");

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException("kind", "Property is not nullable for class ReadOkActivityPage.");

            // "value": null counts as set but null, and is rejected here with
            // ArgumentNullException.
            if (value.IsSet)
                if (value.Value == null)
                    throw new ArgumentNullException("value", "Property is not nullable for class ReadOkActivityPage.");

            // The first Value unwraps the Option and the second unwraps the nullable enum.
            return new ReadOkActivityPage(kind.Value!.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkActivityPage" />.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" />.</param>
        /// <param name="readOkActivityPage">The <see cref="ReadOkActivityPage" /> to serialize.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public override void Write(Utf8JsonWriter writer, ReadOkActivityPage readOkActivityPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkActivityPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOkActivityPage" />.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" />.</param>
        /// <param name="readOkActivityPage">The <see cref="ReadOkActivityPage" />.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkActivityPage readOkActivityPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // This throws after Write has already written the opening brace, which leaves a
            // partial object in the writer.
            if (readOkActivityPage.Value == null)
                throw new ArgumentNullException(nameof(readOkActivityPage.Value), "Property is required for class ReadOkActivityPage.");

            // Only Ok maps to a string. An unset Kind holds 0, which is not Ok (1), so
            // KindEnumToJsonValue throws NotImplementedException.
            string? kindRawValue = ReadOkActivityPage.KindEnumToJsonValue(readOkActivityPage.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WritePropertyName("value");
            // The caller's options are passed on, so the nested page is written with the same
            // settings.
            JsonSerializer.Serialize(writer, readOkActivityPage.Value, jsonSerializerOptions);
        }
    }
}
