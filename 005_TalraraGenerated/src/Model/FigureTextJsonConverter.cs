/*
 * Reads and writes FigureText as a JSON object with two required string properties, t and value.
 * Read walks the tokens of one object or array, looks only at its direct child properties, and
 * turns t into FigureText.TEnum through FigureText.TEnumFromStringOrDefault; a missing or null
 * property ends in an exception. Write wraps WriteProperties in object braces, and
 * FigureValueJsonConverter calls WriteProperties alone to put these fields into an object it has
 * opened itself.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="FigureText" />
    /// </summary>
    public class FigureTextJsonConverter : JsonConverter<FigureText>
    {
        /// <summary>
        /// Returns a FigureText from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override FigureText Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: properties exactly one level deeper belong to this
            // object, and the closing token at this same depth ends the loop. For a root object
            // this depth is 0 and its property names are at 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<FigureText.TEnum?> t = default;
            Option<string?> value = default;
            
            // The loop reads up to the matching end token, so the reader is left on it. A property
            // whose value is an object is stepped through token by token, and the depth check
            // skips the names inside it.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value; GetString below throws
                    // InvalidOperationException if that value is neither a string nor null, as in
                    // "t": 5.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "t":
                            string? tRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves t unset, so it later fails as a missing property
                            // rather than as a null one.
                            if (tRawValue == null)
                                continue;
                            FigureText.TEnum? tTmpValue = FigureText.TEnumFromStringOrDefault(tRawValue);
                            // A string that the enum lookup does not know is a format error and is
                            // thrown at once.
                            if (tTmpValue == null)
                                throw new JsonException();
                            else
                                t = new Option<FigureText.TEnum?>(tTmpValue);
                            break;
                        case "value":
                            // A JSON null here is still stored as set, with a null value, and is
                            // rejected after the loop.
                            value = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing property throws ArgumentException, not JsonException; a body of
            // {"value":"x"} fails here on t.
            if (t.IsSet == false)
                throw new ArgumentException("Property is required for class FigureText.", nameof(t));

            if (value.IsSet == false)
                throw new ArgumentException("Property is required for class FigureText.", nameof(value));

            if (t.IsSet)
                if (t.Value == null)
                    throw new ArgumentNullException(nameof(t), "Property is not nullable for class FigureText.");

            // Catches "value": null, which passed the set check above.
            if (value.IsSet)
                if (value.Value == null)
                    throw new ArgumentNullException(nameof(@value), "Property is not nullable for class FigureText.");

            return new FigureText(t.Value!.Value, value.Value!);
            
        }

        /// <summary>
        /// Serializes a <see cref="FigureText"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="figureText"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FigureText figureText, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Field writing is split out so FigureValueJsonConverter can emit these fields inside
            // the object it opens.
            WriteProperties(writer, figureText, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FigureText"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="figureText"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="NotImplementedException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, FigureText figureText, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Value throws before t is written.
            if (figureText.Value == null)
                throw new ArgumentNullException(nameof(figureText.Value), "Property is required for class FigureText.");
            // FigureText.TEnumToJsonValue maps T to its JSON string and is the counterpart of the
            // lookup used in Read.
            string? tRawValue = FigureText.TEnumToJsonValue(figureText.T);
            writer.WriteString("t", tRawValue);
            writer.WriteString("value", figureText.Value);
        }
    }
}
