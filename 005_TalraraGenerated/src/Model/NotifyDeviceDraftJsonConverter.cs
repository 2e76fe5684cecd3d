/*
 * Converts NotifyDeviceDraft to and from JSON by hand. Read walks the tokens of one object,
 * collects each known property into an Option so that "absent" can be told apart from "present but
 * null", enforces that platform and channel are present and non-null, and only then calls the
 * constructor. Write and WriteProperties emit platform and channel every time, but emit token and
 * caps only when their Option is set. An object read without token therefore serializes back
 * without it.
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
    /// A Json converter for type <see cref="NotifyDeviceDraft" />
    /// </summary>
    public class NotifyDeviceDraftJsonConverter : JsonConverter<NotifyDeviceDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="NotifyDeviceDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override NotifyDeviceDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can find the matching closing
            // token and tell direct properties from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset (default Option), which the checks after the loop read as
            // "property missing".
            Option<NotifyPlatform?> platform = default;
            Option<NotifyDeviceChannel?> channel = default;
            Option<string?> token = default;
            Option<List<NotifyCap>?> caps = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled. Each value is consumed
                // whole by Deserialize or Skip, so the loop never stops inside a nested value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which the switch then reads.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // If a key appears twice, the later value replaces the earlier one.
                        case "platform":
                            platform = new Option<NotifyPlatform?>(JsonSerializer.Deserialize<NotifyPlatform?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "channel":
                            channel = new Option<NotifyDeviceChannel?>(JsonSerializer.Deserialize<NotifyDeviceChannel?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "token":
                            token = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "caps":
                            caps = new Option<List<NotifyCap>?>(JsonSerializer.Deserialize<List<NotifyCap>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are skipped along with any nested content. For example,
                        // "extra":{"a":1} is ignored, and the loop resumes at the next property.
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing platform throws ArgumentException, while an explicit null throws
            // ArgumentNullException in the next check.
            if (!platform.IsSet)
                throw new ArgumentException("Property is required for class NotifyDeviceDraft.", nameof(platform));

            if (platform.IsSet && platform.Value == null)
                throw new ArgumentNullException(nameof(platform), "Property is not nullable for class NotifyDeviceDraft.");

            if (!channel.IsSet)
                throw new ArgumentException("Property is required for class NotifyDeviceDraft.", nameof(channel));

            if (channel.IsSet && channel.Value == null)
                throw new ArgumentNullException(nameof(channel), "Property is not nullable for class NotifyDeviceDraft.");

            // The checks above make the two unwraps safe. Token and caps are passed on as set
            // Options only when they appeared in the JSON, so an explicit "token":null stays set
            // with a null value.
            NotifyDeviceDraft result = new NotifyDeviceDraft(platform.Value!.Value, channel.Value!.Value, token.IsSet ? new Option<string?>(token.Value!) : default, caps.IsSet ? new Option<List<NotifyCap>?>(caps.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="NotifyDeviceDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyDeviceDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyDeviceDraft notifyDeviceDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, notifyDeviceDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyDeviceDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyDeviceDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NotifyDeviceDraft notifyDeviceDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Platform and channel are always written because the constructor requires them.
            writer.WritePropertyName("platform");
            JsonSerializer.Serialize(writer, notifyDeviceDraft.Platform, jsonSerializerOptions);
            writer.WritePropertyName("channel");
            JsonSerializer.Serialize(writer, notifyDeviceDraft.Channel, jsonSerializerOptions);
            // Checking IsSet rather than null means an unset token is omitted, while a token set
            // to null is written as null.
            if (notifyDeviceDraft.TokenOption.IsSet)
            {
                writer.WritePropertyName("token");
                JsonSerializer.Serialize(writer, notifyDeviceDraft.Token, jsonSerializerOptions);
            }
            // Caps follows the same rule as token: it is written only when its Option is set.
            if (notifyDeviceDraft.CapsOption.IsSet)
            {
                writer.WritePropertyName("caps");
                JsonSerializer.Serialize(writer, notifyDeviceDraft.Caps, jsonSerializerOptions);
            }
        }
    }
}
