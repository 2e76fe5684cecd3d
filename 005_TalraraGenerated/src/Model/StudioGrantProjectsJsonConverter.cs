/*
 * Converts StudioGrantProjects to and from JSON, where extra and unlimited are both optional. Read
 * stores each in an Option, rejects an explicit null, and builds the model from the Options so an
 * absent property stays unset. Write outputs only the properties whose Option is set. Neither
 * direction checks the 0 to 10000 range of extra; that rule is in the model's Validate.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioGrantProjects" />
    /// </summary>
    public class StudioGrantProjectsJsonConverter : JsonConverter<StudioGrantProjects>
    {
        /// <summary>
        /// Returns a <see cref="StudioGrantProjects" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioGrantProjects Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's property names sit one level below this depth, which the checks in the
            // loop rely on.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A token that is not an opening token throws JsonException. An opening array yields
            // an object with both properties unset.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<int?> extra = default;
            Option<bool?> unlimited = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values are deeper and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "extra":
                            // GetInt32 throws FormatException for a number that is not a whole
                            // value in Int32 range, such as 1.5 or 3000000000, and
                            // InvalidOperationException for a token that is not a number.
                            extra = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "unlimited":
                            // GetBoolean accepts only true or false tokens. A JSON null becomes a
                            // set Option holding null, which is rejected below.
                            unlimited = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent property is allowed but a null one is not: "extra": null throws
            // ArgumentNullException, while {} gives an object with both properties unset.
            if (extra.IsSet && extra.Value == null)
                throw new ArgumentNullException(nameof(extra), "Property is not nullable for class StudioGrantProjects.");

            if (unlimited.IsSet && unlimited.Value == null)
                throw new ArgumentNullException(nameof(unlimited), "Property is not nullable for class StudioGrantProjects.");

            // The Options are passed unchanged, keeping presence for WriteProperties.
            return new StudioGrantProjects(extra, unlimited);
        }

        /// <summary>
        /// Serializes a <see cref="StudioGrantProjects" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioGrantProjects"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioGrantProjects studioGrantProjects, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioGrantProjects, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioGrantProjects" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioGrantProjects"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioGrantProjects studioGrantProjects, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only set properties are written, so an object read from {} is written back as {}.
            if (studioGrantProjects.ExtraOption.IsSet)
                writer.WriteNumber("extra", studioGrantProjects.ExtraOption.Value!.Value!);

            if (studioGrantProjects.UnlimitedOption.IsSet)
                writer.WriteBoolean("unlimited", studioGrantProjects.UnlimitedOption.Value!.Value!);
        }
    }
}
