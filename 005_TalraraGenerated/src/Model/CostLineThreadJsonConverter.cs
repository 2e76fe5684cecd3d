/*
 * Reads and writes the JSON form of CostLineThread with System.Text.Json. Read walks tokens from
 * the current object or array start and collects lineId, messages and history into Option
 * wrappers, ignoring any other property. It then requires all three to be both present and
 * non-null before it builds the instance. Write wraps WriteProperties in an object;
 * WriteProperties rejects null members before emitting the three fields.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using

Talrara.Generated.Client;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostLineThread" />
    /// </summary>
    public class CostLineThreadJsonConverter : JsonConverter<CostLineThread>
    {
        /// <summary>
        /// Deserializes json to <see cref="CostLineThread" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CostLineThread Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks where its matching end token will sit, and its
            // own property names sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; any other token, such as a JSON null,
            // throws JsonException before any state is built.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            Option<string> lineId = default;
            Option<List<CostReviewMessage>> messages = default;
            Option<List<CostLineChange>> history = default;

            while (utf8JsonReader.Read())
            {
                // Stopping only at the starting depth keeps end tokens of nested values from
                // ending the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names deeper than one level belong to nested values and are passed over. For
                // example, with the thread object at depth 0, "lineId" is read at depth 1, but a
                // name inside an ignored nested object is at depth 2 or more.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();

                    // Advances from the property name onto its value token, which the cases below
                    // read.
                    utf8JsonReader.Read();
                    switch (propertyName)
                    {
                        case "lineId":
                            // GetString yields null for a JSON null; the Option still counts as
                            // set, so the later non-null check is what rejects it.
                            lineId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "messages":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing token, so the next loop Read continues with the following
                            // property.
                            messages = new Option<List<CostReviewMessage>>(JsonSerializer.Deserialize<List<CostReviewMessage>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "history":
                            history = new Option<List<CostLineChange>>(JsonSerializer.Deserialize<List<CostLineChange>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are ignored here; their inner tokens are skipped by
                        // later iterations through the depth test above.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, so an absent property raises ArgumentException
            // while an explicit null raises ArgumentNullException.
            if (!lineId.IsSet)
                throw new ArgumentException("Property is required for class CostLineThread.", nameof(lineId));

            if (!messages.IsSet)
                throw new ArgumentException("Property is required for class CostLineThread.", nameof(messages));

            if (!history.IsSet)
                throw new ArgumentException("Property is required for class CostLineThread.", nameof(history));

            if (lineId.IsSet && lineId.Value == null)
                throw new ArgumentNullException(nameof(lineId), "Property is not nullable for class CostLineThread.");

            if (messages.IsSet && messages.Value == null)
                throw new ArgumentNullException(nameof(messages), "Property is not nullable for class CostLineThread.");

            if (history.IsSet && history.Value == null)
                throw new ArgumentNullException(nameof(history), "Property is not nullable for class CostLineThread.");

            return new CostLineThread(lineId.Value!, messages.Value!, history.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CostLineThread" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineThread"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostLineThread costLineThread, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, costLineThread, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostLineThread" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineThread"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CostLineThread costLineThread, JsonSerializerOptions jsonSerializerOptions)
        {
            // All three nulls are checked before anything is written, so a failure leaves the
            // writer holding only what Write already emitted, the start of the object.
            if (costLineThread.LineId == null)
                throw new ArgumentNullException(nameof(costLineThread.LineId), "Property is required for class CostLineThread.");

            if (costLineThread.Messages == null)
                throw new ArgumentNullException(nameof(costLineThread.Messages), "Property is required for class CostLineThread.");

            if (costLineThread.History == null)
                throw new ArgumentNullException(nameof(costLineThread.History), "Property is required for class CostLineThread.");

            writer.WriteString("lineId", costLineThread.LineId);

            writer.WritePropertyName("messages");
            // The caller's options are passed on, so converters registered there for the list
            // element types are applied to each element.
            JsonSerializer.Serialize(writer, costLineThread.Messages, jsonSerializerOptions);

            writer.WritePropertyName("history");
            JsonSerializer.Serialize(writer, costLineThread.History, jsonSerializerOptions);
        }
    }
}
