/*
 * Converts a Workflow to and from JSON. Read collects kind, config, isDefault and updatedAt from
 * the top level into Option locals and requires all four keys to be present. updatedAt alone may
 * be null. Write opens an object and calls WriteProperties, which writes every key, writing
 * updatedAt as JSON null when it has no value. So the output meets the rule that Read requires
 * updatedAt.
 */
using System;
using System.Text;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Workflow" />
    /// </summary>
    public class WorkflowJsonConverter : JsonConverter<Workflow>
    {
        /// <summary>
        /// The format to use to serialize UpdatedAt
        /// </summary>
        public string UpdatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";


        /// <summary>
        /// Returns a Workflow from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Workflow Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth identifies this value's closing token and the level where its own
            // property names appear.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token throws a JsonException. An array start reads no names and
            // then fails the required check for kind.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WorkflowKind?> kind = default;
            Option<WorkflowConfig?> config = default;
            Option<bool?> isDefault = default;
            Option<DateTimeOffset?> updatedAt = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only direct children count. Names inside config are consumed by its own
            // deserialization, and names inside unknown values sit deeper.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token. A Deserialize call leaves the reader on that value's
                // last token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        kind = new Option<WorkflowKind?>(JsonSerializer.Deserialize<WorkflowKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "config":
                        // The nested object goes through whatever converter the options supply for
                        // WorkflowConfig.
                        config = new Option<WorkflowConfig?>(JsonSerializer.Deserialize<WorkflowConfig>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "isDefault":
                        // A null token is kept as a set Option holding null, so the not-nullable
                        // check below rejects it.
                        isDefault = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "updatedAt":
                        // Read as a nullable DateTimeOffset, so an explicit JSON null is accepted
                        // and kept as null.
                        updatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

            // All four keys are required. updatedAt must appear even when its value is null.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class Workflow.", nameof(kind));

            if (config.IsSet == false)
                throw new ArgumentException("Property is required for class Workflow.", nameof(config));

            if (isDefault.IsSet == false)
                throw new ArgumentException("Property is required for class Workflow.", nameof(isDefault));

            if (updatedAt.IsSet == false)
                throw new ArgumentException("Property is required for class Workflow.", nameof(updatedAt));

            // updatedAt has no null check here, because only its presence is required.
            if (kind.IsSet && kind.Value.IsNull())
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class Workflow.");

            if (config.IsSet && config.Value == null)
                throw new ArgumentNullException(nameof(config), "Property is not nullable for class Workflow.");

            if (isDefault.IsSet && isDefault.Value.IsNull())
                throw new ArgumentNullException(nameof(isDefault), "Property is not nullable for class Workflow.");

            // config.Value can no longer be null at this point, because the check above has run.
            // updatedAt is passed through as null when the JSON held null.
            return new Workflow(kind.Value.Value, config.Value!, isDefault.Value.Value, updatedAt.Value);
        }

        /// <summary>
        /// Serializes a Workflow
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="workflow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Workflow workflow, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces, and WriteProperties writes the members.
            writer.WriteStartObject();

            WriteProperties(writer, workflow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of Workflow
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="workflow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Workflow workflow, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Config throws before any member is written.
            if (workflow.Config == null)
                throw new ArgumentNullException(nameof(workflow.Config), "Property is required for class Workflow.");

            string? kindRawValue = WorkflowKindValueConverter.ToJsonValue(workflow.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("config");
            // Config is written through the serializer, so the options decide its converter.
            JsonSerializer.Serialize(writer, workflow.Config, jsonSerializerOptions);
            writer.WriteBoolean("isDefault", workflow.IsDefault);
            // The key is written every time, so a missing timestamp becomes an explicit null that
            // Read will accept.
            if (workflow.UpdatedAt != null)
            {
                // With UpdatedAtFormat and the invariant culture, the output holds seven
                // fractional-second digits and the offset, whatever the thread's culture.
                writer.WriteString("updatedAt", workflow.UpdatedAt.Value.ToString(UpdatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteNull("updatedAt");
            }
        }
    }
}
