/*
 * Converts OrgSecurity, an object with one boolean, to and from JSON. Read looks for a top-level
 * "requireMfa" property, insists that it is present and not null, and passes it to the
 * constructor; Write always emits it.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JSON converter for the <see cref="OrgSecurity"/>.
    /// </summary>
    public class OrgSecurityJsonConverter : JsonConverter<OrgSecurity>
    {
        /// <summary>
        /// Deserializes json to <see cref="OrgSecurity"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OrgSecurity Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Nullable so that an explicit JSON null can be recorded and then rejected with a
            // clear message, instead of reaching GetBoolean.
            Option<bool?> requireMfa = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the opening token count, so a "requireMfa" nested
                // inside another object is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "requireMfa":
                            // GetBoolean takes only true or false tokens; a string such as "true"
                            // throws InvalidOperationException.
                            requireMfa = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // An empty object {} throws ArgumentException here. {"requireMfa":null} passes this
            // check and fails the next one with ArgumentNullException.
            if (!requireMfa.IsSet)
                throw new ArgumentException("Property is required for class OrgSecurity.", nameof(requireMfa));

            if (requireMfa.IsSet && requireMfa.Value.IsNull())
                throw new ArgumentNullException(nameof(requireMfa), "Property is not nullable for class OrgSecurity.");

            // Both checks above guarantee a value, so the unwrapping cannot meet null.
            return new OrgSecurity(requireMfa.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OrgSecurity"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgSecurity"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OrgSecurity orgSecurity, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, orgSecurity, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OrgSecurity"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgSecurity"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OrgSecurity orgSecurity, JsonSerializerOptions jsonSerializerOptions)
        {
            // RequireMfa is a plain bool, so false is written explicitly, never omitted.
            writer.WriteBoolean("requireMfa", orgSecurity.RequireMfa);
        }
    }
}
