/*
 * Converts SpecMix to and from a JSON object with a "kind" and a "parts" member. Read walks the
 * tokens of one object, picks out those two members by name, skips any others, and then rejects
 * input where either is missing or null before calling the SpecMix constructor. Write opens an
 * object and fills it through WriteProperties, which writes kind then parts with the same
 * serializer options.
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
    /// A Json converter for type <see cref="SpecMix" />
    /// </summary>
    public class SpecMixJsonConverter : JsonConverter<SpecMix>
    {
        /// <summary>
        /// Deserializes json to <see cref="SpecMix" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SpecMix Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the matching closing token is found at this same depth,
            // and this object's own member names sit one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option wrappers tell "never seen" (IsSet false) apart from "seen as JSON null"
            // (IsSet true, Value null), so the checks after the loop can raise different errors.
            Option<SpecMix.KindEnum?> kind = default;
            Option<List<decimal>?> parts = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Each value is consumed whole below, so names inside nested containers do not
                // reach this point; the depth test also excludes them.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token, which Deserialize or Skip then
                    // consumes entirely before the loop reads on.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            kind = new Option<SpecMix.KindEnum?>(JsonSerializer.Deserialize<SpecMix.KindEnum?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "parts":
                            // For example "parts": [1.5, 2] becomes a List<decimal> with two
                            // elements.
                            parts = new Option<List<decimal>?>(JsonSerializer.Deserialize<List<decimal>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown members are discarded, nested objects and arrays included,
                            // so Write never emits them again.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class SpecMix.", nameof(kind));

            // For example "kind": null passes the presence check above but fails here with
            // ArgumentNullException.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class SpecMix.");

            if (!parts.IsSet)
                throw new ArgumentException("Property is required for class SpecMix.", nameof(parts));

            if (parts.IsSet && parts.Value == null)
                throw new ArgumentNullException(nameof(parts), "Property is not nullable for class SpecMix.");

            // The four checks above ensure both values are present and non-null, which the
            // null-forgiving operators rely on.
            SpecMix result = new SpecMix(kind.Value!.Value, parts.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="SpecMix" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="specMix"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SpecMix specMix, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only members, leaving the braces to its caller, so it can
            // also add these members to an object opened elsewhere.
            WriteProperties(writer, specMix, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SpecMix" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="specMix"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SpecMix specMix, JsonSerializerOptions jsonSerializerOptions)
        {
            // Members are written in the fixed order kind then parts, matching the names Read
            // looks for.
            writer.WritePropertyName("kind");
            JsonSerializer.Serialize(writer, specMix.Kind, jsonSerializerOptions);
            writer.WritePropertyName("parts");
            JsonSerializer.Serialize(writer, specMix.Parts, jsonSerializerOptions);
        }
    }
}
