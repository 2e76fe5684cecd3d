/*
 * Wraps a list of events as a batch and converts it to and from a JSON object with one required
 * events array. Read hands that array to JsonSerializer as a list of OpsEvent, so each element is
 * parsed by whatever converter the caller's options supply, and then rejects a missing or null
 * array. Write requires a non-null list and serializes it the same way. Validate yields no
 * results, so the batch carries no checks of its own and does not look into its events.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OpsEventBatch
    /// </summary>
    public class OpsEventBatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsEventBatch" /> class.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructorAttribute]
        public OpsEventBatch(List<OpsEvent> events)
        {
            // The list reference is stored as given, without a null check here. WriteProperties is
            // where a null list is rejected.
            Events = events;
        }

        /// <summary>
        /// Gets or Sets Events
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("events")]
        public List<OpsEvent> Events { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Events is appended as an object, which shows the list's type name rather than its
            // elements.
            StringBuilder sb = new StringBuilder();
            sb.Append("class OpsEventBatch {\n");
            sb.Append("  Events: ").Append(Events).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing is checked at batch level, and the events in the list are not validated from
            // here.
            yield break;
        }
    }

    /// <summary>
    /// A Type for handling the deserialization and serialization of the model
    /// </summary>
    /// <seealso cref="OpsEventBatch"/>
    public class OpsEventBatchJsonConverter : global::System.Text.Json.Serialization.JsonConverter<OpsEventBatch>
    {
        /// <summary>
        /// Deserializes json to <see cref="OpsEventBatch"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        /// <exception cref="global::System.ArgumentException"></exception>
        /// <exception cref="global::System.ArgumentNullException"></exception>
        public override OpsEventBatch Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth tracking works as in the single-event reader: the loop ends at the closing
            // token at this depth, and only names one level down are read as batch fields.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
                throw new global::System.Text.Json.JsonException();

            global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        
            Option<List<OpsEvent>> events = default;
        
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "events":
                            // Deserializing the whole array consumes it, so the events' own
                            // property names never reach this switch. An empty array gives an
                            // empty list, which passes the checks below.
                            events = new Option<List<OpsEvent>>(JsonSerializer.Deserialize<List<OpsEvent>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Other top-level properties are ignored.
                        default:
                            break;
                    }
                }
            }

            // A payload without events fails here with ArgumentException. An events value of JSON
            // null passes this check and fails at the next one with ArgumentNullException.
            if (!events.IsSet)
                throw new ArgumentException("Property is required for class OpsEventBatch.", nameof(events));

            if (events.IsSet && events.Value == null)
                throw new ArgumentNullException(nameof(events), "Property is not nullable for class OpsEventBatch.");

            return new OpsEventBatch(events.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OpsEventBatch"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventBatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, OpsEventBatch opsEventBatch, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Frames the object the same way as the event converter does, and WriteProperties
            // writes only the events member.
            writer.WriteStartObject();
            WriteProperties(writer, opsEventBatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OpsEventBatch"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventBatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, OpsEventBatch opsEventBatch, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is refused, while an empty list passes and is written as an empty JSON
            // array.
            if (opsEventBatch.Events == null)
                throw new ArgumentNullException(nameof(opsEventBatch.Events), "Property is required for class OpsEventBatch.");

            writer.WritePropertyName("events");
            // Each event is written by the converter the options resolve for OpsEvent, so the
            // element format depends on the caller registering one, such as OpsEventJsonConverter.
            JsonSerializer.Serialize(writer, opsEventBatch.Events, jsonSerializerOptions);
        }
    }
}
