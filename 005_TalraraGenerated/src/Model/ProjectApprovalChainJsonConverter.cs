/*
 * Reads and writes ProjectApprovalChain JSON by hand. Read collects steps, isDefault and updatedAt
 * into Option wrappers that record whether each member appeared, requires the first two to be
 * present and non-null, and passes all three to the constructor. WriteProperties emits the two
 * required members every time and updatedAt only when the instance reports it as set, so an absent
 * updatedAt stays absent across a round trip. Members with other names are skipped on read and
 * never written.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ProjectApprovalChain" />
    /// </summary>
    public class ProjectApprovalChainJsonConverter : JsonConverter<ProjectApprovalChain>
    {
        /// <summary>
        /// Deserializes json to <see cref="ProjectApprovalChain" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ProjectApprovalChain Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The loop ends on the close token at this same depth and treats only names one level
            // deeper as members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare null or scalar value throws JsonException here, before any member is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default until its name is seen, so IsSet later separates a
            // missing member from one sent as JSON null.
            Option<List<ProjectChainStep>?> steps = default;
            Option<bool?> isDefault = default;
            Option<DateTimeOffset?> updatedAt = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but names inside its elements sit two levels deeper,
                // so nothing is captured and the steps check below throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Steps onto the value so that the deserializer or Skip below consumes exactly
                    // that value, nested tokens included.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "steps":
                            // If the same name appears again, the later value replaces the earlier
                            // one.
                            steps = new Option<List<ProjectChainStep>?>(JsonSerializer.Deserialize<List<ProjectChainStep>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "isDefault":
                            isDefault = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "updatedAt":
                            // A JSON null here yields a set option holding null, which is accepted
                            // because updatedAt has no null check below.
                            updatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown names are skipped along with their whole value, so tokens
                            // nested under them never reach the depth tests.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // The checks run in this order, so {} reports steps and not isDefault; they throw
            // ArgumentException types, not JsonException. For example,
            // {"steps":[],"isDefault":null} passes both steps checks and then throws
            // ArgumentNullException for isDefault.
            if (!steps.IsSet)
                throw new ArgumentException("Property is required for class ProjectApprovalChain.", nameof(steps));

            if (steps.IsSet && steps.Value == null)
                throw new ArgumentNullException(nameof(steps), "Property is not nullable for class ProjectApprovalChain.");

            if (!isDefault.IsSet)
                throw new ArgumentException("Property is required for class ProjectApprovalChain.", nameof(isDefault));

            if (isDefault.IsSet && isDefault.Value == null)
                throw new ArgumentNullException(nameof(isDefault), "Property is not nullable for class ProjectApprovalChain.");

            // isDefault.Value!.Value unwraps a bool? already proven non-null; updatedAt becomes a
            // set option only when it appeared, which keeps "missing" distinct from "null".
            ProjectApprovalChain result = new ProjectApprovalChain(steps.Value!, isDefault.Value!.Value, updatedAt.IsSet ? new Option<DateTimeOffset?>(updatedAt.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ProjectApprovalChain" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectApprovalChain"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProjectApprovalChain projectApprovalChain, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, projectApprovalChain, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectApprovalChain" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectApprovalChain"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ProjectApprovalChain projectApprovalChain, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("steps");
            JsonSerializer.Serialize(writer, projectApprovalChain.Steps, jsonSerializerOptions);
            writer.WritePropertyName("isDefault");
            JsonSerializer.Serialize(writer, projectApprovalChain.IsDefault, jsonSerializerOptions);
            // This is the only conditional member; steps and isDefault above are written
            // unconditionally.
            if (projectApprovalChain.UpdatedAtOption.IsSet)
            {
                writer.WritePropertyName("updatedAt");
                JsonSerializer.Serialize(writer, projectApprovalChain.UpdatedAt, jsonSerializerOptions);
            }
        }
    }
}
