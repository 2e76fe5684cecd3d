/*
 * Converts PushKeys to and from JSON with System.Text.Json. Read scans one object for the string
 * properties p256dh and auth, holding each in an Option so that a missing key and a JSON null are
 * distinguished. It then requires both to be present and non-null before building PushKeys. Write
 * wraps WriteProperties in braces, and WriteProperties writes both properties in a fixed order
 * without braces.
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
    /// A Json converter for type <see cref="PushKeys" />
    /// </summary>
    public class PushKeysJsonConverter : JsonConverter<PushKeys>
    {
        /// <summary>
        /// Deserializes json to <see cref="PushKeys" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PushKeys Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth identifies both the closing token that ends the loop and the
            // property names that belong directly to this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset and become set only when their name is seen, even if the value is
            // null.
            Option<string?> p256dh = default;
            Option<string?> auth = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names inside nested values are deeper and are ignored here; a top-level
                // array start means no name ever matches, so the p256dh check below throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances to the value so that Deserialize reads it from its first token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // Matching is case-sensitive, and a repeated key keeps its last value.
                        case "p256dh":
                            p256dh = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "auth":
                            auth = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are skipped together with all of their nested content.
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing key gives ArgumentException, and a present but null key gives
            // ArgumentNullException. For example, {"p256dh":null,"auth":"y"} fails at the null
            // check for p256dh, and {"p256dh":"x"} passes both p256dh checks but fails when auth
            // is found unset.
            if (!p256dh.IsSet)
                throw new ArgumentException("Property is required for class PushKeys.", nameof(p256dh));

            if (p256dh.IsSet && p256dh.Value == null)
                throw new ArgumentNullException(nameof(p256dh), "Property is not nullable for class PushKeys.");

            if (!auth.IsSet)
                throw new ArgumentException("Property is required for class PushKeys.", nameof(auth));

            if (auth.IsSet && auth.Value == null)
                throw new ArgumentNullException(nameof(auth), "Property is not nullable for class PushKeys.");

            // Both values are non-null at this point because of the four checks above.
            PushKeys result = new PushKeys(p256dh.Value!, auth.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="PushKeys" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pushKeys"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PushKeys pushKeys, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, pushKeys, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PushKeys" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pushKeys"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PushKeys pushKeys, JsonSerializerOptions jsonSerializerOptions)
        {
            // Output order is fixed: p256dh first, then auth.
            writer.WritePropertyName("p256dh");
            JsonSerializer.Serialize(writer, pushKeys.P256dh, jsonSerializerOptions);
            writer.WritePropertyName("auth");
            JsonSerializer.Serialize(writer, pushKeys.Auth, jsonSerializerOptions);
        }
    }
}
