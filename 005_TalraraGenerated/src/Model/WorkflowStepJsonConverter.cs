/*
 * Reads and writes a WorkflowStep as a JSON object with a string "key" and a "roles" array. Read
 * scans tokens from the opening brace to its matching close and maps the key text through
 * KeyEnumFromStringOrDefault. It hands roles to JsonSerializer with the caller's options and skips
 * unknown properties. It then demands that both properties were set and non-null before
 * constructing the step. Write wraps WriteProperties in braces, and WriteProperties turns the enum
 * back into its lowercase text.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="WorkflowStep" />
    /// </summary>
    public class WorkflowStepJsonConverter : JsonConverter<WorkflowStep>
    {
        /// <summary>
        /// Deserializes json to <see cref="WorkflowStep" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override WorkflowStep Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only a closing token at this depth ends the loop, so nested values inside the step
            // do not stop it early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<WorkflowStep.KeyEnum?> key = default;
            Talrara.Generated.Client.Option<List<TenantRole>?> roles = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties of this object are matched. The reader has just read the
                // name and must step onto its value next.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "key":
                            // GetString returns null for a JSON null token, so "key": null leaves
                            // key unset and ends in the required-property ArgumentException, not
                            // ArgumentNullException. A non-string token makes GetString throw.
                            var keyRawValue = utf8JsonReader.GetString();

                            if (keyRawValue != null)
                            {
                                // Matching is exact and case-sensitive: "approve" gives Approve,
                                // while "Approve" returns null and throws JsonException.
                                WorkflowStep.KeyEnum? __key = Talrara.Generated.Model.WorkflowStep.KeyEnumFromStringOrDefault(keyRawValue);
                                if (__key == null)
                                    throw new JsonException();

                                key = new Talrara.Generated.Client.Option<WorkflowStep.KeyEnum?>(__key);
                            }

                            break;
                        case "roles":
                            // The reader ends on the array's closing bracket. A JSON null gives a
                            // null list, which is rejected below with ArgumentNullException.
                            roles = new Talrara.Generated.Client.Option<List<TenantRole>?>(JsonSerializer.Deserialize<List<TenantRole>?>(ref utf8JsonReader, jsonSerializerOptions)!);

                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing properties throw ArgumentException, not JsonException.
            if (key.IsSet == false)
                throw new ArgumentException("Property is required for class WorkflowStep.", nameof(key));

            if (roles.IsSet == false)
                throw new ArgumentException("Property is required for class WorkflowStep.", nameof(roles));

            if (key.IsSet)
                if (key.Value == null)
                    throw new ArgumentNullException(nameof(key), "Property is not nullable for class WorkflowStep.");

            if (roles.IsSet && roles.Value == null)
                throw new ArgumentNullException(nameof(roles), "Property is not nullable for class WorkflowStep.");
            
            // Value!.Value unwraps the Option and then the nullable enum, both known to be set at
            // this point.
            return new WorkflowStep(key.Value!.Value, roles.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="WorkflowStep" />
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            WorkflowStep workflowStep,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, workflowStep, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="WorkflowStep" />
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WorkflowStep workflowStep,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before the key or any other property is written inside the object.
            if (workflowStep.Roles == null)
                throw new ArgumentNullException(nameof(workflowStep.Roles), "Property is required for class WorkflowStep.");

            // KeyEnumToJsonValue throws NotImplementedException for a number outside the seven
            // named members, such as (KeyEnum)0, before the key is written.
            var keyRawValue = WorkflowStep.KeyEnumToJsonValue(workflowStep.Key);

            // The key goes out as a JSON string, the same token type Read requires for it.
            writer.WriteString("key", keyRawValue);
            writer.WritePropertyName("roles");
            JsonSerializer.Serialize(writer, workflowStep.Roles, jsonSerializerOptions);
        }
    }
}
