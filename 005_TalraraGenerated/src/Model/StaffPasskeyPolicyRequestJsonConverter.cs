/*
 * Converts a StaffPasskeyPolicyRequest to and from JSON with System.Text.Json, and knows exactly
 * two properties, "required" and "reason". Read walks the tokens of one object and records each
 * known value in an Option, so a missing key and a key given as null can be told apart. It skips
 * every other property, then rejects the input unless both properties were present and non-null
 * before calling the two-argument constructor. Write opens an object and hands off to
 * WriteProperties, which emits both keys with their current values.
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
    /// A Json converter for type <see cref="StaffPasskeyPolicyRequest" />
    /// </summary>
    public class StaffPasskeyPolicyRequestJsonConverter : JsonConverter<StaffPasskeyPolicyRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="StaffPasskeyPolicyRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StaffPasskeyPolicyRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used later to tell this value's closing bracket from
            // nested ones. Example: for a top-level '{' this is 0, its properties sit at depth 1,
            // and the matching '}' is back at 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token, and scalars or null fail here with
            // JsonException. An array is accepted, but no property names lie directly inside it,
            // so array input always ends in the missing "required" exception below.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset and are replaced only when their name is met, which is what lets
            // the IsSet checks below separate an absent key from one given as null.
            Option<bool?> required = default;
            Option<string?> reason = default;

            // If Read returns false the loop simply stops, and the checks below run on whatever
            // was collected.
            while (utf8JsonReader.Read())
            {
                // The loop stops only at a closing token that matches the opening kind and depth,
                // so the '}' of a nested object does not end this one.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the opening token count as properties of this
                // object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value; the deserializer or Skip then consumes the
                    // whole value and leaves the reader on its last token for the next pass.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "required":
                            // A JSON null gives an Option that is set but holds null, which the
                            // non-nullable check rejects; a non-boolean value such as a string
                            // makes the deserializer throw. A repeated key overwrites the earlier
                            // one, so the last occurrence wins.
                            required = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reason":
                            reason = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown properties are skipped together with their whole value,
                            // nested or not, and are kept nowhere, so they do not survive a
                            // read-and-write cycle.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Missing properties fail with ArgumentException rather than JsonException, so a
            // caller that catches only JsonException will not catch these.
            if (!required.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyPolicyRequest.", nameof(required));

            // Example: {"required": null, "reason": "x"} passes the presence check above but fails
            // here.
            if (required.IsSet && required.Value == null)
                throw new ArgumentNullException(nameof(required), "Property is not nullable for class StaffPasskeyPolicyRequest.");

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyPolicyRequest.", nameof(reason));

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class StaffPasskeyPolicyRequest.");

            // Both values are known to be non-null at this point, so the nullable bool is
            // unwrapped to a plain bool and the string is passed as it is.
            StaffPasskeyPolicyRequest result = new StaffPasskeyPolicyRequest(required.Value!.Value, reason.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StaffPasskeyPolicyRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyPolicyRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StaffPasskeyPolicyRequest staffPasskeyPolicyRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The serializer calls Write; it supplies the braces and leaves the content to
            // WriteProperties.
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs, so anyone calling it directly must
            // already have an object open on the writer.
            WriteProperties(writer, staffPasskeyPolicyRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StaffPasskeyPolicyRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyPolicyRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StaffPasskeyPolicyRequest staffPasskeyPolicyRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The key is written as a fixed string, so a naming policy in the options does not
            // rename it; the options affect only how the value itself is serialized.
            writer.WritePropertyName("required");
            JsonSerializer.Serialize(writer, staffPasskeyPolicyRequest.Required, jsonSerializerOptions);
            // Both keys are always emitted, in this order, which matches the two properties Read
            // insists on.
            writer.WritePropertyName("reason");
            JsonSerializer.Serialize(writer, staffPasskeyPolicyRequest.Reason, jsonSerializerOptions);
        }
    }
}
