/*
 * Converts SupportRequestDraft to and from JSON; message is required, while topic and orderId are
 * optional but may not be null when present. Read scans the direct child properties of the opening
 * token and holds each one in an Option, so absence and explicit null stay distinct. It passes
 * topic and orderId to the constructor still wrapped, so a field that was absent stays unset on
 * the model. WriteProperties depends on that state: it writes topic and orderId only when their
 * Options are set, so a draft read from JSON is written back with the same fields.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SupportRequestDraft" />
    /// </summary>
    public class SupportRequestDraftJsonConverter : JsonConverter<SupportRequestDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="SupportRequestDraft" />
        /// </summary>
        /// <param name="jsonSerializerOptions"></param>
        public override SupportRequestDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names one level below the opening token belong to this object; names at
            // deeper levels are inside nested values and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> message = default;
            Option<ContactTopic?> topic = default;
            Option<Guid?> orderId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Unknown names fall through to the default case. If their value is an object or
                // array, the loop keeps reading through its tokens, and this depth check stops any
                // names inside it from being taken as draft fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "message":
                            // GetString returns null for a JSON null token. That null is stored as
                            // a set Option, so the check after the loop raises the nullability
                            // error for message.
                            message = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "topic":
                            // The serializer reads topic using the caller's options, so the
                            // string-to-enum mapping comes from the converter those options
                            // resolve for ContactTopic. An explicit null comes back as null and is
                            // rejected below.
                            topic = new Option<ContactTopic?>(JsonSerializer.Deserialize<ContactTopic?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orderId":
                            orderId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        default:
                            break;
                    }
                }
            }

            // If message is missing, this throws an ArgumentException; if the input has "message":
            // null, the check below throws an ArgumentNullException instead.
            if (!message.IsSet)
                throw new ArgumentException("Property is required for class SupportRequestDraft.", nameof(message));

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class SupportRequestDraft.");

            if (topic.IsSet)
                if (topic.Value == null)
                    throw new ArgumentNullException(nameof(topic), "Property is not nullable for class SupportRequestDraft.");

            if (orderId.IsSet)
                if (orderId.Value == null)
                    throw new ArgumentNullException(nameof(orderId), "Property is not nullable for class SupportRequestDraft.");

            // topic and orderId are passed as Options rather than unwrapped values, so the model
            // keeps the difference between an omitted field and a set one.
            return new SupportRequestDraft(message.Value!, topic, orderId);
        }

        /// <summary>
        /// Serializes a <see cref="SupportRequestDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportRequestDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SupportRequestDraft supportRequestDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, supportRequestDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="SupportRequestDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportRequestDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SupportRequestDraft supportRequestDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write refuses a draft that has no message, matching Read, which never builds one.
            if (supportRequestDraft.Message == null)
                throw new ArgumentNullException(nameof(supportRequestDraft.Message), "Property is required for class SupportRequestDraft.");

            writer.WriteString("message", supportRequestDraft.Message);

            if (supportRequestDraft.TopicOption.IsSet)
            {
                // The JSON string for topic comes from ContactTopicValueConverter, not from the
                // serializer options used in Read. Both mappings have to agree for a draft to
                // survive a write-then-read round trip.
                string? topicRawValue = ContactTopicValueConverter.ToJsonValue(supportRequestDraft.Topic!.Value);
                writer.WriteString("topic", topicRawValue);
            }

            if (supportRequestDraft.OrderIdOption.IsSet)
                writer.WriteString("orderId", supportRequestDraft.OrderIdOption.Value!.Value);
        }
    }
}
