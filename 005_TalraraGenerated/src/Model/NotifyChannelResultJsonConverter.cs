/*
 * Reads and writes NotifyChannelResult as JSON by hand with System.Text.Json, turning channel and
 * state between lowercase strings and the nested ChannelEnum and StateEnum. Read scans keys one
 * level below the start token and maps each string through the FromStringOrDefault helpers on
 * NotifyChannelResult. It builds the result only once both members are present and non-null.
 * WriteProperties maps back through ChannelEnumToJsonValue and StateEnumToJsonValue, and Write
 * wraps it in object braces.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for <see cref="NotifyChannelResult"/>
    /// </summary>
    public class NotifyChannelResultJsonConverter : JsonConverter<NotifyChannelResult>
    {
        /// <summary>
        /// Deserializes json to <see cref="NotifyChannelResult"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override NotifyChannelResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token; own keys sit at this depth plus one. Example: a root
            // object at depth 0 has channel and state at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start token other than an object or array throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset, and the checks after the loop treat unset as a missing key.
            Option<NotifyChannelResult.ChannelEnum?> channel = default;
            Option<NotifyChannelResult.StateEnum?> state = default;

            while (utf8JsonReader.Read())
            {
                // Only the EndObject at the starting depth ends reading; closers of nested values
                // are deeper.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys of nested or unknown values fail this depth test, so the loop steps over
                // their contents.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "channel":
                            // GetString throws for a non-string token such as a number, and
                            // returns null for a JSON null.
                            string? channelRawValue = utf8JsonReader.GetString();
                            NotifyChannelResult.ChannelEnum? channelEnumValue;
                            // A JSON null continues to the next token with channel unset, so it
                            // surfaces as the missing-property ArgumentException.
                            if (channelRawValue == null)
                                continue;
                            else
                            {
                                // Only webpush, apns and wns map to a value, matched
                                // case-sensitively; "Apns" gives null and then JsonException.
                                channelEnumValue = NotifyChannelResult.ChannelEnumFromStringOrDefault(channelRawValue);
                                if (channelEnumValue == null)
                                    throw new JsonException();
                            }
                            
                            channel = new Option<NotifyChannelResult.ChannelEnum?>(channelEnumValue);
                            break;
                        case "state":
                            string? stateRawValue = utf8JsonReader.GetString();
                            NotifyChannelResult.StateEnum? stateEnumValue;
                            // Same rule as channel: a null leaves state unset, and any string
                            // other than sent, failed or gone throws JsonException.
                            if (stateRawValue == null)
                                continue;
                            else
                            {
                                stateEnumValue = NotifyChannelResult.StateEnumFromStringOrDefault(stateRawValue);
                                if (stateEnumValue == null)
                                    throw new JsonException();
                            }
                            
                            state = new Option<NotifyChannelResult.StateEnum?>(stateEnumValue);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Presence checks come first. Example: {"channel":"wns","state":null} leaves state
            // unset and throws ArgumentException for state.
            if (channel.IsSet == false)
                throw new ArgumentException("Property is required for class NotifyChannelResult.", nameof(channel));

            if (state.IsSet == false)
                throw new ArgumentException("Property is required for class NotifyChannelResult.", nameof(state));

            if (channel.IsSet)
                if (channel.Value == null)
                    throw new ArgumentNullException(nameof(channel), "Property is not nullable for class NotifyChannelResult.");

            if (state.IsSet)
                if (state.Value == null)
                    throw new ArgumentNullException(nameof(state), "Property is not nullable for class NotifyChannelResult.");

            // Unwraps the Option and then the Nullable; the checks above keep both non-null here.
            return new NotifyChannelResult(channel.Value!.Value!, state.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyChannelResult"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyChannelResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyChannelResult notifyChannelResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces; WriteProperties alone needs the writer inside an open
            // object.
            writer.WriteStartObject();

            WriteProperties(writer, notifyChannelResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyChannelResult"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyChannelResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, NotifyChannelResult notifyChannelResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // Throws NotImplementedException for a Channel outside the three named members, for
            // example (ChannelEnum)0, before the channel key is written.
            string? channelRawValue = NotifyChannelResult.ChannelEnumToJsonValue(notifyChannelResult.Channel);
            writer.WriteString("channel", channelRawValue);
            // The same rule applies to State, but a bad State fails after channel has already been
            // written.
            string? stateRawValue = NotifyChannelResult.StateEnumToJsonValue(notifyChannelResult.State);
            writer.WriteString("state", stateRawValue);
        }
    }
}
