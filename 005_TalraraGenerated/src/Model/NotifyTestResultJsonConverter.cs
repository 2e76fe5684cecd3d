/*
 * Converts NotifyTestResult to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and stores the two known properties in Option holders, so a missing property can be told
 * apart from one sent as null. It rejects either case before calling the constructor. Write opens
 * and closes the object and passes the body to WriteProperties. The nested values are serialized
 * with the same options, so any converters registered for NotifyEvent and the channel results
 * apply to them too.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NotifyTestResult" />
    /// </summary>
    public class NotifyTestResultJsonConverter : JsonConverter<NotifyTestResult>
    {

        /// <summary>
        /// Deserializes json to <see cref="NotifyTestResult" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override NotifyTestResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token fixes this object's level: its own property names sit
            // exactly one level deeper, and its closing token sits at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The start token is remembered so the loop can tell which closing token ends the
            // value it was handed.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<NotifyEvent> varEvent = default;
            Option<List<NotifyChannelResult>> channels = default;

            // Tokens inside nested objects are deeper than the start, so they fail every check
            // below and are passed over as the loop reads through them.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The extra Read moves the reader from the name onto its value, so the
                // deserializers below start there. An array start never matches this check,
                // because its elements' property names lie two levels down, so such input always
                // ends in the missing-property exception.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Unknown names fall to the default case, and their values are skipped token
                    // by token by the loop. A repeated name overwrites the earlier value, so the
                    // last one wins.
                    switch (propertyName)
                    {
                        case "event":
                            // Deserialize leaves the reader on the last token of the value, so the
                            // loop's next Read moves past the whole value.
                            varEvent = new Option<NotifyEvent>(JsonSerializer.Deserialize<NotifyEvent>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "channels":
                            channels = new Option<List<NotifyChannelResult>>(JsonSerializer.Deserialize<List<NotifyChannelResult>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check, so a missing property is reported
            // even when the other was sent as null. Missing raises ArgumentException; an explicit
            // null raises ArgumentNullException.
            if (!varEvent.IsSet)
                throw new ArgumentException("Property is required for class NotifyTestResult.", nameof(varEvent));

            if (!channels.IsSet)
                throw new ArgumentException("Property is required for class NotifyTestResult.", nameof(channels));

            if (varEvent.IsSet && varEvent.Value == null)
                throw new ArgumentNullException(nameof(varEvent), "Property is not nullable for class NotifyTestResult.");

            if (channels.IsSet && channels.Value == null)
                throw new ArgumentNullException(nameof(channels), "Property is not nullable for class NotifyTestResult.");
            

            return new NotifyTestResult(varEvent.Value!, channels.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyTestResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyTestResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyTestResult notifyTestResult, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the name/value pairs, so a caller can also place these
            // fields inside an object it opened itself.
            WriteProperties(writer, notifyTestResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="NotifyTestResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyTestResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NotifyTestResult notifyTestResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before this method writes either property.
            if (notifyTestResult.Event == null)
                throw new ArgumentNullException(nameof(notifyTestResult.Event), "Property is required for class NotifyTestResult.");

            if (notifyTestResult.Channels == null)
                throw new ArgumentNullException(nameof(notifyTestResult.Channels), "Property is required for class NotifyTestResult.");

            writer.WritePropertyName("event");
            JsonSerializer.Serialize(writer, notifyTestResult.Event, jsonSerializerOptions);
            writer.WritePropertyName("channels");
            JsonSerializer.Serialize(writer, notifyTestResult.Channels, jsonSerializerOptions);
        }
    }
}
