/*
 * Converts NotifyConfig to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and collects each of the seven known properties into an Option that records whether its
 * key appeared. It then rejects any key that is missing or null before building the NotifyConfig
 * from the unwrapped values. Write opens an object and hands off to WriteProperties, which emits
 * all seven properties as booleans and numbers in a fixed order.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NotifyConfig" />
    /// </summary>
    public class NotifyConfigJsonConverter : JsonConverter<NotifyConfig>
    {
        /// <summary>
        /// Deserializes json to <see cref="NotifyConfig" />
        /// </summary>
        public override NotifyConfig Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It is compared against the reader's depth to find this
            // object's own property names and its matching closing token, so nested objects or
            // arrays inside values are not taken for either. For a top-level object the start
            // token is at depth 0 and its property names are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare value or null, is rejected before anything
            // is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset and becomes set when its key is read, even if the JSON
            // value is null. This lets the later checks tell an absent key from an explicit null.
            Option<bool?> sseOption;
            Option<bool?> webPushOption;
            Option<bool?> apnsOption;
            Option<bool?> wnsOption;
            Option<int?> heartbeatSecOption;
            Option<int?> maxStreamSecOption;
            Option<int?> replayLimitOption;

            sseOption = default;
            webPushOption = default;
            apnsOption = default;
            wnsOption = default;
            heartbeatSecOption = default;
            maxStreamSecOption = default;
            replayLimitOption = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start token are handled; names inside
                // nested values are passed over by the loop.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value, so the switch reads the value
                    // token.
                    utf8JsonReader.Read();

                    // Unknown keys match no case, and the loop steps over their values. A repeated
                    // key overwrites the earlier value, so the last occurrence wins.
                    switch (propertyName)
                    {
                        case "sse":
                            // GetBoolean accepts only true or false tokens; any other non-null
                            // token, such as the string "true", makes it throw.
                            sseOption = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "webPush":
                            webPushOption = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "apns":
                            apnsOption = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "wns":
                            wnsOption = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "heartbeatSec":
                            // GetInt32 throws if the number is not an integer or does not fit in
                            // 32 bits, e.g. 1.5 or 3000000000.
                            heartbeatSecOption = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "maxStreamSec":
                            maxStreamSecOption = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "replayLimit":
                            replayLimitOption = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                    }
                }
            }

            // All presence checks run before any null check, so input that both lacks one key and
            // sets another to null reports the missing key. Example: {"sse":true} alone throws
            // ArgumentException naming webPush.
            if (!sseOption.IsSet)
                throw new ArgumentException("Property is required for class NotifyConfig.", "sse");

            if (!webPushOption.IsSet)
                throw new ArgumentException("Property is required for class NotifyConfig.", "webPush");

            if (!apnsOption.IsSet)
                throw new ArgumentException("Property is required for class NotifyConfig.", "apns");

            if (!wnsOption.IsSet)
                throw new ArgumentException("Property is required for class NotifyConfig.", "wns");

            if (!heartbeatSecOption.IsSet)
                throw new ArgumentException("Property is required for class NotifyConfig.", "heartbeatSec");

            if (!maxStreamSecOption.IsSet)
                throw new ArgumentException("Property is required for class NotifyConfig.", "maxStreamSec");

            if (!replayLimitOption.IsSet)
                throw new ArgumentException("Property is required for class NotifyConfig.", "replayLimit");

            // Every property is non-nullable: a key present with value null, e.g.
            // "replayLimit":null, throws ArgumentNullException naming that key.
            if (sseOption.IsSet && sseOption.Value == null)
                throw new ArgumentNullException("sse", "Property is not nullable for class NotifyConfig.");

            if (webPushOption.IsSet && webPushOption.Value == null)
                throw new ArgumentNullException("webPush", "Property is not nullable for class NotifyConfig.");

            if (apnsOption.IsSet && apnsOption.Value == null)
                throw new ArgumentNullException("apns", "Property is not nullable for class NotifyConfig.");

            if (wnsOption.IsSet && wnsOption.Value == null)
                throw new ArgumentNullException("wns", "Property is not nullable for class NotifyConfig.");

            if (heartbeatSecOption.IsSet && heartbeatSecOption.Value == null)
                throw new ArgumentNullException("heartbeatSec", "Property is not nullable for class NotifyConfig.");

            if (maxStreamSecOption.IsSet && maxStreamSecOption.Value == null)
                throw new ArgumentNullException("maxStreamSec", "Property is not nullable for class NotifyConfig.");

            if (replayLimitOption.IsSet && replayLimitOption.Value == null)
                throw new ArgumentNullException("replayLimit", "Property is not nullable for class NotifyConfig.");

            // The checks above ensure each Option is set and holds a value, so these unwraps
            // cannot fail.
            bool sse = sseOption.Value!.Value;
            bool webPush = webPushOption.Value!.Value;
            bool apns = apnsOption.Value!.Value;
            bool wns = wnsOption.Value!.Value;
            int heartbeatSec = heartbeatSecOption.Value!.Value;
            int maxStreamSec = maxStreamSecOption.Value!.Value;
            int replayLimit = replayLimitOption.Value!.Value;

            return new NotifyConfig(sse, webPush, apns, wns, heartbeatSec, maxStreamSec, replayLimit);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyConfig" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, NotifyConfig notifyConfig, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the object braces. WriteProperties only emits name/value pairs and needs
            // an already open object.
            writer.WriteStartObject();

            WriteProperties(writer, notifyConfig, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyConfig" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, NotifyConfig notifyConfig, JsonSerializerOptions jsonSerializerOptions)
        {
            // All seven properties are always written, under the same JSON names Read matches, so
            // output from Write reads back through Read.
            writer.WriteBoolean("sse", notifyConfig.Sse);
            writer.WriteBoolean("webPush", notifyConfig.WebPush);
            writer.WriteBoolean("apns", notifyConfig.Apns);
            writer.WriteBoolean("wns", notifyConfig.Wns);
            writer.WriteNumber("heartbeatSec", notifyConfig.HeartbeatSec);
            writer.WriteNumber("maxStreamSec", notifyConfig.MaxStreamSec);
            writer.WriteNumber("replayLimit", notifyConfig.ReplayLimit);
        }
    }
}
