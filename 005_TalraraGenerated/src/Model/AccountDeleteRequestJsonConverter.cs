/*
 * Converts an AccountDeleteRequest to and from JSON. Read walks the tokens of one object and fills
 * an Option for each of password, confirm and code. It rejects a missing or null password or
 * confirm, then builds the model. Write wraps WriteProperties in braces; WriteProperties always
 * emits password and confirm, but emits code only when the model's CodeOption is set, so an absent
 * code stays absent after a round trip.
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
    /// A Json converter for type <see cref="AccountDeleteRequest" />
    /// </summary>
    public class AccountDeleteRequestJsonConverter : JsonConverter<AccountDeleteRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="AccountDeleteRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AccountDeleteRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop uses it to find the matching close and to
            // accept only property names one level deeper, so members of nested objects are never
            // taken for top-level ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other start token, such as a bare string or a JSON null, is rejected before any
            // reading starts.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each stays default until its name is seen. That lets the checks after the loop tell
            // a property that was left out from one that was sent as null.
            Option<string?> password = default;
            Option<string?> confirm = default;
            Option<string?> code = default;

            // Read returns false at the end of the input, which also ends the loop when no closing
            // token is found.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the value starts as an array, no property name sits one level below it.
                // Nothing is captured, and the password check below throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Steps from the property name to its value, so the deserializer or Skip
                    // starts on the value token.
                    utf8JsonReader.Read();

                    // A name that appears twice is assigned twice, so its last occurrence wins.
                    switch (localVarJsonPropertyName)
                    {
                        case "password":
                            password = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "confirm":
                            confirm = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "code":
                            code = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown members are stepped over whole, including any nested object
                            // or array, so the loop resumes at the next sibling.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Missing required fields raise ArgumentException rather than JsonException.
            if (!password.IsSet)
                throw new ArgumentException("Property is required for class AccountDeleteRequest.", nameof(password));

            // A present but null password is rejected separately. For example,
            // {"password":null,"confirm":"x"} sets the Option with a null value and throws here.
            if (password.IsSet && password.Value == null)
                throw new ArgumentNullException(nameof(password), "Property is not nullable for class AccountDeleteRequest.");

            if (!confirm.IsSet)
                throw new ArgumentException("Property is required for class AccountDeleteRequest.", nameof(confirm));

            if (confirm.IsSet && confirm.Value == null)
                throw new ArgumentNullException(nameof(confirm), "Property is not nullable for class AccountDeleteRequest.");

            // Code has no null check, so a JSON null for code still gives a set Option; an absent
            // code becomes default.
            AccountDeleteRequest result = new AccountDeleteRequest(password.Value!, confirm.Value!, code.IsSet ? new Option<string?>(code.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="AccountDeleteRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountDeleteRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AccountDeleteRequest accountDeleteRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, accountDeleteRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AccountDeleteRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountDeleteRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AccountDeleteRequest accountDeleteRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("password");
            // Password and confirm are written whatever their values, with no null or presence
            // check.
            JsonSerializer.Serialize(writer, accountDeleteRequest.Password, jsonSerializerOptions);
            writer.WritePropertyName("confirm");
            JsonSerializer.Serialize(writer, accountDeleteRequest.Confirm, jsonSerializerOptions);
            // Testing CodeOption rather than the Code value keeps an unset code out of the output
            // entirely.
            if (accountDeleteRequest.CodeOption.IsSet)
            {
                writer.WritePropertyName("code");
                JsonSerializer.Serialize(writer, accountDeleteRequest.Code, jsonSerializerOptions);
            }
        }
    }
}
