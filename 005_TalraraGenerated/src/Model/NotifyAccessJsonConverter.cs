/*
 * Reads and writes NotifyAccess as JSON with System.Text.Json by walking the tokens by hand. Read
 * scans keys one level below the starting token and collects accessToken, tokenType and expiresIn
 * into Option wrappers. It then rejects the result if any of the three is missing or null, and
 * only after that calls the NotifyAccess constructor. Write wraps WriteProperties in object
 * braces, and WriteProperties emits the same three keys that Read matches.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for <see cref="NotifyAccess"/>
    /// </summary>
    public class NotifyAccessJsonConverter : JsonConverter<NotifyAccess>
    {
        /// <summary>
        /// Deserializes json to <see cref="NotifyAccess"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override NotifyAccess Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token. This object's own keys sit exactly one level deeper, and
            // its closing token sits at this same depth. Example: a root object starts at depth 0,
            // its keys are at depth 1, and keys inside a nested value are at depth 2 and are
            // passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a string, number or null at this position
            // throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each member starts as default, which the IsSet checks after the loop treat as absent
            // from the JSON.
            Option<string> accessToken = default;
            Option<NotifyAccess.TokenTypeEnum?> tokenType = default;
            Option<int?> expiresIn = default;

            while (utf8JsonReader.Read())
            {
                // Only the EndObject at the starting depth ends reading; the EndObject of a nested
                // value is deeper and does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Matching by depth lets this same loop step through nested or unknown values
                // token by token without mistaking their keys for top-level ones.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value so the cases below read the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "accessToken":
                            // GetString returns null for a JSON null, which is stored as
                            // set-but-null and rejected after the loop; a number or other
                            // non-string token makes GetString throw.
                            accessToken = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "tokenType":
                            string? tokenTypeRawValue = utf8JsonReader.GetString();
                            NotifyAccess.TokenTypeEnum? tokenTypeEnumValue;
                            // A JSON null jumps to the next loop iteration with tokenType unset,
                            // so it ends as the missing-property ArgumentException rather than the
                            // null one.
                            if (tokenTypeRawValue == null)
                                continue;
                            else
                            {
                                tokenTypeEnumValue = NotifyAccess.TokenTypeEnumFromStringOrDefault(tokenTypeRawValue);
                                // A string that TokenTypeEnumFromStringOrDefault does not
                                // recognize gives null and is rejected at once with JsonException.
                                if (tokenTypeEnumValue == null)
                                    throw new JsonException();
                            }

                            tokenType = new Option<NotifyAccess.TokenTypeEnum?>(tokenTypeEnumValue);
                            break;
                        case "expiresIn":
                            // A null becomes set-but-null for the later check; GetInt32 throws if
                            // the token is not a number that fits in an Int32, such as 1.5 or a
                            // quoted "3600".
                            expiresIn = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Presence is checked for all three members before any null check. So a body with
            // accessToken null and tokenType absent throws ArgumentException for tokenType, not
            // ArgumentNullException for accessToken.
            if (accessToken.IsSet == false)
                throw new ArgumentException("Property is required for class NotifyAccess.", nameof(accessToken));

            if (tokenType.IsSet == false)
                throw new ArgumentException("Property is required for class NotifyAccess.", nameof(tokenType));

            if (expiresIn.IsSet == false)
                throw new ArgumentException("Property is required for class NotifyAccess.", nameof(expiresIn));

            if (accessToken.IsSet && accessToken.Value == null)
                throw new ArgumentNullException(nameof(accessToken), "Property is not nullable for class NotifyAccess.");

            if (tokenType.IsSet && tokenType.Value == null)
                throw new ArgumentNullException(nameof(tokenType), "Property is not nullable for class NotifyAccess.");

            if (expiresIn.IsSet && expiresIn.Value == null)
                throw new ArgumentNullException(nameof(expiresIn), "Property is not nullable for class NotifyAccess.");

            // The null-forgiving operators rest on the checks above; tokenType and expiresIn
            // unwrap first the Option and then the Nullable.
            return new NotifyAccess(accessToken.Value!, tokenType.Value!.Value!, expiresIn.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyAccess"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyAccess"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyAccess notifyAccess, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces; called alone, WriteProperties needs the writer already inside
            // an open object.
            writer.WriteStartObject();

            WriteProperties(writer, notifyAccess, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyAccess"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyAccess"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, NotifyAccess notifyAccess, JsonSerializerOptions jsonSerializerOptions)
        {
            // Throws before any member is written, so through Write the writer holds only the
            // opening brace.
            if (notifyAccess.AccessToken == null)
                throw new ArgumentNullException(nameof(notifyAccess.AccessToken), "Property is required for class NotifyAccess.");

            writer.WriteString("accessToken", notifyAccess.AccessToken);

            string? tokenTypeRawValue = NotifyAccess.TokenTypeEnumToJsonValue(notifyAccess.TokenType);
            // Written under the same tokenType key that Read matches.
            writer.WriteString("tokenType", tokenTypeRawValue);
            // Written as a JSON number, which Read parses back with GetInt32.
            writer.WriteNumber("expiresIn", notifyAccess.ExpiresIn);
        }
    }
}
