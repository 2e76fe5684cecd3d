/*
 * Reads and writes a WorkflowConfig as a JSON object with a numeric "version" and a "steps" array.
 * Read walks the reader from the opening token to its matching close at the same depth. It
 * collects the two known properties into Option holders and skips anything else. After the loop it
 * requires both to be present and non-null, and only then builds the object. Write opens an
 * object, lets WriteProperties emit the pairs and closes it, so WriteProperties on its own writes
 * no braces. Step lists go through JsonSerializer with the caller's options on both paths.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Globalization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="WorkflowConfig" />
    /// </summary>
    public class WorkflowConfigJsonConverter : JsonConverter<WorkflowConfig>
    {
        /// <summary>
        /// Deserializes json to <see cref="WorkflowConfig" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override WorkflowConfig Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks where this object ends. Only a closing token
            // back at this same depth stops the loop, so a nested object or array inside a value
            // does not end it early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A top-level array is also accepted and scanned the same way, though only property
            // names one level deeper are read. Any other starting token, such as a number or null,
            // fails with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays unset until its property is seen. The checks after the loop use
            // IsSet to tell a missing property from one sent as JSON null.
            Talrara.Generated.Client.Option<WorkflowConfig.VarVersionEnum?> varVersion = default;
            Talrara.Generated.Client.Option<List<WorkflowStep>?> steps = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside this object are handled. Names inside nested or
                // unknown values sit deeper, and the loop simply keeps reading past them.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the name onto its value token, which each case below
                    // then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "version":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                varVersion = new Talrara.Generated.Client.Option<WorkflowConfig.VarVersionEnum?>(default);
                            else
                            {
                                // The number is read as an Int32 and turned into invariant-culture
                                // digits, so 3 becomes "3", and that text is matched by
                                // VarVersionEnumFromStringOrDefault. A non-numeric token makes
                                // GetInt32 throw, and a number with no match throws JsonException.
                                WorkflowConfig.VarVersionEnum? __version = WorkflowConfig.VarVersionEnumFromStringOrDefault(utf8JsonReader.GetInt32().ToString(CultureInfo.InvariantCulture));

                                if (__version == null)
                                    throw new JsonException();

                                varVersion = new Talrara.Generated.Client.Option<WorkflowConfig.VarVersionEnum?>(__version);
                            }

                            break;
                        case "steps":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop resumes after it. A JSON null yields a
                            // null list, which is rejected below, and a repeated "steps" key
                            // overwrites the earlier value.
                            steps = new Talrara.Generated.Client.Option<List<WorkflowStep>?>(JsonSerializer.Deserialize<List<WorkflowStep>?>(ref utf8JsonReader, jsonSerializerOptions)!);

                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing property throws ArgumentException rather than JsonException, so a caller
            // catching only JsonException will not catch it.
            if (varVersion.IsSet == false)
                throw new ArgumentException("Property is required for class WorkflowConfig.", nameof(varVersion));

            if (steps.IsSet == false)
                throw new ArgumentException("Property is required for class WorkflowConfig.", nameof(steps));

            // This is reached when "version" was sent as JSON null, which sets the holder with a
            // null value.
            if (varVersion.IsSet)
                if (varVersion.Value == null)
                    throw new ArgumentNullException(nameof(varVersion), "Property is not nullable for class WorkflowConfig.");
            
            if (steps.IsSet && steps.Value == null)
                throw new ArgumentNullException(nameof(steps), "Property is not nullable for class WorkflowConfig.");
            
            // Both values are known to be non-null here, so the nullable wrappers are unwrapped
            // without further checks.
            WorkflowConfig.VarVersionEnum? __varVersion = varVersion.Value;
            return new WorkflowConfig(__varVersion!.Value, steps.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="WorkflowConfig" />
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            WorkflowConfig workflowConfig,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, workflowConfig, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="WorkflowConfig" />
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WorkflowConfig workflowConfig,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The check runs before any property is written, although Write has already emitted
            // the opening brace.
            if (workflowConfig.Steps == null)
                throw new ArgumentNullException(nameof(workflowConfig.Steps), "Property is required for class WorkflowConfig.");

            // Version is written first, as a JSON number from VarVersionEnumToJsonValue, which
            // matches the numeric token Read expects.
            writer.WriteNumber("version", WorkflowConfig.VarVersionEnumToJsonValue(workflowConfig.VarVersion));
            writer.WritePropertyName("steps");
            JsonSerializer.Serialize(writer, workflowConfig.Steps, jsonSerializerOptions);
        }
    }
}
