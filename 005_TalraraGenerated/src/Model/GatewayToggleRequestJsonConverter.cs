/*
 * Reads and writes a GatewayToggleRequest as a JSON object with "enabled" and "reason" members.
 * Read walks tokens from the opening token to its matching end at the same depth and picks up only
 * properties sitting directly inside it. Each value is held in an Option, so a missing key can be
 * told apart from an explicit null. Once the walk ends, missing or null values raise exceptions,
 * and only then is the constructor called. Write wraps WriteProperties in the object's start and
 * end, and WriteProperties can also be called on its own inside an object the caller has already
 * opened.
 */
#pragma warning disable CS1591

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="GatewayToggleRequest" />
    /// </summary>
    public class GatewayToggleRequestJsonConverter : JsonConverter<GatewayToggleRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="GatewayToggleRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override GatewayToggleRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is kept so the loop can stop at the matching end token and can
            // tell top-level names from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // These stay unset unless their key is read, which lets the checks below separate an
            // absent key from a null value.
            Option<bool?> enabled = default;
            Option<string> reason = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A name one level deeper than the start is a direct child. If the object starts
                // at depth 0, its own names sit at depth 1, and names inside a nested object at
                // depth 2 are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves onto the value token. Unknown keys fall to the default case, and
                    // any nested tokens they hold are walked by the loop without being read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "enabled":
                            // GetBoolean throws for any token other than true or false, so a
                            // string such as "true" is rejected.
                            enabled = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "reason":
                            reason = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absence is checked before nullness, so a missing key reports "required" rather than
            // "not nullable".
            if (!enabled.IsSet)
                throw new ArgumentException("Property is required for class GatewayToggleRequest.", nameof(enabled));

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class GatewayToggleRequest.", nameof(reason));

            if (enabled.IsSet && enabled.Value == null)
                throw new ArgumentNullException(nameof(enabled), "Property is not nullable for class GatewayToggleRequest.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class GatewayToggleRequest.");

            return new GatewayToggleRequest(enabled.Value.Value, reason.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="GatewayToggleRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="gatewayToggleRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, GatewayToggleRequest gatewayToggleRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, gatewayToggleRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="GatewayToggleRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="gatewayToggleRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, GatewayToggleRequest gatewayToggleRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Enabled is a bool and cannot be null, so only Reason needs this check.
            if (gatewayToggleRequest.Reason == null)
                throw new ArgumentNullException(nameof(gatewayToggleRequest.Reason), "Property is required for class GatewayToggleRequest.");

            writer.WriteBoolean("enabled", gatewayToggleRequest.Enabled);
            writer.WriteString("reason", gatewayToggleRequest.Reason);
        }
    }
}


#pragma warning restore CS1591
