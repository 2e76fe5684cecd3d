/*
 * Reads and writes a WorkflowList as a JSON object whose single required property is a "workflows"
 * array. Read scans tokens from the opening brace to its matching close and deserializes the array
 * through JsonSerializer with the caller's options. It ignores every other property, and after the
 * loop it rejects a missing or null array. Write wraps WriteProperties in object braces.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="WorkflowList" />
    /// </summary>
    public class WorkflowListJsonConverter : JsonConverter<WorkflowList>
    {
        /// <summary>
        /// Deserializes json to <see cref="WorkflowList" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override WorkflowList Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so that only a closing token at this depth ends the loop, not one belonging
            // to a nested value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a bare null, fails at once
            // with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<List<Workflow>?> workflows = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are this object's own properties. Names
                // inside nested values are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "workflows":
                            // The reader is left on the array's closing bracket, so the loop
                            // continues with the next property. A JSON null gives a null list that
                            // is rejected below, and a repeated "workflows" key overwrites the
                            // earlier value.
                            workflows = new Talrara.Generated.Client.Option<List<Workflow>?>(JsonSerializer.Deserialize<List<Workflow>?>(ref utf8JsonReader, jsonSerializerOptions)!);

                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent property throws ArgumentException, while "workflows": null throws
            // ArgumentNullException just after.
            if (workflows.IsSet == false)
                throw new ArgumentException("Property is required for class WorkflowList.", nameof(workflows));

            if (workflows.IsSet && workflows.Value == null)
                throw new ArgumentNullException(nameof(workflows), "Property is not nullable for class WorkflowList.");
            
            // The list is passed to the constructor as is, and an empty array is accepted.
            return new WorkflowList(workflows.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="WorkflowList" />
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            WorkflowList workflowList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, workflowList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="WorkflowList" />
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WorkflowList workflowList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before anything is written inside the object. An empty list is allowed and
            // is written as [].
            if (workflowList.Workflows == null)
                throw new ArgumentNullException(nameof(workflowList.Workflows), "Property is required for class WorkflowList.");

            writer.WritePropertyName("workflows");
            JsonSerializer.Serialize(writer, workflowList.Workflows, jsonSerializerOptions);
        }
    }
}
