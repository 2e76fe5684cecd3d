/*
 * Reads and writes a FigurePercent as a JSON object with the three required members t, value and
 * signed. Read fills one Option holder per member while walking the object, and skips any other
 * name. It then checks that each member was present and non-null before passing the unwrapped
 * values to the FigurePercent constructor. Write opens an object, and WriteProperties emits the
 * three members in a fixed order using the caller's serializer options.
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
    /// A Json converter for type <see cref="FigurePercent" />
    /// </summary>
    public class FigurePercentJsonConverter : JsonConverter<FigurePercent>
    {
        /// <summary>
        /// Deserializes json to <see cref="FigurePercent" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override FigurePercent Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the starting depth, used to stop at the matching close and to accept only
            // direct members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar or null token throws JsonException here; an array start passes, but since
            // it yields no members it later fails the check on t.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays at default until its name is seen, which lets a missing member be
            // told apart from one given as null.
            Option<FigurePercent.TEnum?> t = default;
            Option<double?> value = default;
            Option<bool?> signed = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names nested deeper than one level fail this test and are never matched against
                // the cases below.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "t":
                            // t is read through JsonSerializer with the caller's options, so how
                            // its JSON maps to FigurePercent.TEnum depends on what those options
                            // provide.
                            t = new Option<FigurePercent.TEnum?>(JsonSerializer.Deserialize<FigurePercent.TEnum?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "value":
                            // A repeated name replaces the earlier holder, so the last occurrence
                            // wins.
                            value = new Option<double?>(JsonSerializer.Deserialize<double?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "signed":
                            signed = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip passes over the whole unknown value, nested objects included,
                            // so names inside it are never mistaken for members.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing member raises ArgumentException and a null one raises
            // ArgumentNullException, not JsonException, so a caller catching only JsonException
            // lets these through.
            if (!t.IsSet)
                throw new ArgumentException("Property is required for class FigurePercent.", nameof(t));

            if (t.IsSet && t.Value == null)
                throw new ArgumentNullException(nameof(t), "Property is not nullable for class FigurePercent.");

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class FigurePercent.", nameof(value));

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class FigurePercent.");

            if (!signed.IsSet)
                throw new ArgumentException("Property is required for class FigurePercent.", nameof(signed));

            if (signed.IsSet && signed.Value == null)
                throw new ArgumentNullException(nameof(signed), "Property is not nullable for class FigurePercent.");

            // Every check above has passed, so unwrapping the holder and then the nullable cannot
            // fail; with value 12.5 and signed true, the constructor receives the parsed t, 12.5
            // and true.
            FigurePercent result = new FigurePercent(t.Value!.Value, value.Value!.Value, signed.Value!.Value);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="FigurePercent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="figurePercent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FigurePercent figurePercent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, figurePercent, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FigurePercent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="figurePercent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, FigurePercent figurePercent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("t");
            // Members are always written in the order t, value, signed; names that Read skipped
            // are not kept, so unknown input members are lost on a round trip.
            JsonSerializer.Serialize(writer, figurePercent.T, jsonSerializerOptions);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, figurePercent.Value, jsonSerializerOptions);
            writer.WritePropertyName("signed");
            JsonSerializer.Serialize(writer, figurePercent.Signed, jsonSerializerOptions);
        }
    }
}
