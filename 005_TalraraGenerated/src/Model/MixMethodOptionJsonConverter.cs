/*
 * Turns a JSON object with "id" and "label" into a MixMethodOption and back. Read walks the tokens
 * of one value, keeps only properties one level below its start, requires both and rejects nulls,
 * then calls the two-argument constructor. Write wraps WriteProperties in braces, and
 * WriteProperties can also be called on its own to add these two properties to an object that
 * another writer has already opened.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="MixMethodOption" />
    /// </summary>
    public class MixMethodOptionJsonConverter : JsonConverter<MixMethodOption>
    {
        /// <summary>
        /// Deserializes json to <see cref="MixMethodOption" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override MixMethodOption Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks which EndObject or EndArray closes this value, and which
            // property names belong to it rather than to nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<MixMethod?> id = default;
            Option<string?> label = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names are matched only one level below the start, so in
                // {"x":{"id":"a"},"label":"b"} the inner "id" at depth 2 is passed over; unknown
                // properties fall to the default case and the loop consumes their nested tokens
                // without effect.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the case below reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // The enum is read through the serializer with the caller's options,
                            // so whichever MixMethod? converter those options resolve decides how
                            // the text maps.
                            id = new Option<MixMethod?>(JsonSerializer.Deserialize<MixMethod?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "label":
                            // A JSON null gives a null label here, which the null check below
                            // rejects.
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing properties are checked before nulls, so if id is null and label is absent,
            // the error names label.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class MixMethodOption.", nameof(id));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class MixMethodOption.", nameof(label));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class MixMethodOption.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class MixMethodOption.");

            return new MixMethodOption(id.Value!.Value!, label.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="MixMethodOption" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixMethodOption"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MixMethodOption mixMethodOption, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, mixMethodOption, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="MixMethodOption" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixMethodOption"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, MixMethodOption mixMethodOption, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before anything is written for this object, but when called from Write the
            // opening brace has already been written.
            if (mixMethodOption.Label == null)
                throw new ArgumentNullException(nameof(mixMethodOption.Label), "Property is required for class MixMethodOption.");
            
            var idRawValue = MixMethodValueConverter.ToJsonValue(mixMethodOption.Id);
            writer.WriteString("id", idRawValue);
            writer.WriteString("label", mixMethodOption.Label);
        }
    }
}
