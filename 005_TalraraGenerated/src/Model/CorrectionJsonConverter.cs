/*
 * Reads and writes Correction as a JSON object with two required fields, kind and text, using the
 * same depth-based token walk as the other model converters. Read fails if either field is missing
 * or null and otherwise builds the object through its constructor. Write checks text for null,
 * then writes kind through CorrectionKindValueConverter and text as a plain string.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Correction" />
    /// </summary>
    public class CorrectionJsonConverter : JsonConverter<Correction>
    {
        /// <summary>
        /// Deserializes json to <see cref="Correction" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override Correction Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<CorrectionKind?> kind = default;
            Option<string?> text = default;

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
                        case "kind":
                            // Uses whatever converter the caller's options hold for
                            // CorrectionKind?; a null result is rejected after the loop.
                            kind = new Option<CorrectionKind?>(JsonSerializer.Deserialize<CorrectionKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing fields fail before null ones, so {"text":"x"} raises ArgumentException
            // naming kind before any null check runs.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class Correction.", nameof(kind));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class Correction.", nameof(text));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class Correction.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class Correction.");

            // kind.Value!.Value! unwraps the Option and then the nullable enum, both known
            // non-null after the checks above.
            return new Correction(kind.Value!.Value!, text.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Correction" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Correction correction, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, correction, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Correction" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Correction correction, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only text is null-checked because Kind is a non-nullable enum and always holds a
            // value.
            if (correction.Text == null)
                throw new ArgumentNullException(nameof(correction.Text), "Property is required for class Correction.");

            // ToJsonValue throws NotImplementedException for any value outside the four named
            // members, such as an integer cast to CorrectionKind.
            string kindRawValue = CorrectionKindValueConverter.ToJsonValue(correction.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("text", correction.Text);
        }
    }
}
