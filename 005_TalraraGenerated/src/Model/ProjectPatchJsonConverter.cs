/*
 * Converts ProjectPatch, a set of optional string fields (name, contractNo and contractValue), to
 * and from JSON. Read keeps each top-level key's value in an Option and passes the Options
 * straight to the constructor, so the object remembers which keys the JSON carried. Write emits
 * exactly the keys whose Option is set. A key given as null is rejected in both directions, so a
 * key can be omitted but not cleared with null. For example, {"name": "A"} reads into a patch with
 * only NameOption set and writes back as {"name":"A"}.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    public class ProjectPatchJsonConverter : JsonConverter<ProjectPatch>
    {
        /// <summary>
        /// The JsonConverter for writing ProjectPatch
        /// </summary>
        public ProjectPatchJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="ProjectPatch"/>
        /// </summary>
        public override ProjectPatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth lets the loop end at the matching close token and skip property
            // names of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Default Options are unset, so a key that never appears leaves its Option unset
            // rather than null.
            Option<string?> name = default;
            Option<string?> contractNo = default;
            Option<string?> contractValue = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the key onto its value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "name":
                            // GetString yields null for a JSON null, which is stored as set but
                            // null and rejected below; a number or other non-string token makes
                            // GetString throw.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "contractNo":
                            contractNo = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "contractValue":
                            contractValue = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unrecognised keys are skipped, so extra fields in the payload do not
                        // fail the read.
                        default:
                            break;
                    }
                }
            }

            // There are no presence checks because every field is optional; an empty object {}
            // yields a patch with nothing set.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ProjectPatch.");

            if (contractNo.IsSet && contractNo.Value == null)
                throw new ArgumentNullException(nameof(contractNo), "Property is not nullable for class ProjectPatch.");

            if (contractValue.IsSet && contractValue.Value == null)
                throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class ProjectPatch.");

            // Passing the Options rather than their values keeps absent keys unset in the new
            // object. The length limits and the contractValue pattern in ProjectPatch's Validate
            // are not applied here.
            return new ProjectPatch(name, contractNo, contractValue);
        }

        /// <summary>
        /// Serializes a <see cref="ProjectPatch"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProjectPatch projectPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, projectPatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectPatch"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ProjectPatch projectPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first property is written, so a failure stops this
            // method before it writes any key.
            if (projectPatch.NameOption.IsSet && projectPatch.Name == null)
                throw new ArgumentNullException(nameof(projectPatch.Name), "Property is required for class ProjectPatch.");

            if (projectPatch.ContractNoOption.IsSet && projectPatch.ContractNo == null)
                throw new ArgumentNullException(nameof(projectPatch.ContractNo), "Property is required for class ProjectPatch.");

            if (projectPatch.ContractValueOption.IsSet && projectPatch.ContractValue == null)
                throw new ArgumentNullException(nameof(projectPatch.ContractValue), "Property is required for class ProjectPatch.");

            // Each key is written only when its Option is set, so a field that was never assigned
            // stays out of the output entirely.
            if (projectPatch.NameOption.IsSet)
                writer.WriteString("name", projectPatch.Name);

            if (projectPatch.ContractNoOption.IsSet)
                writer.WriteString("contractNo", projectPatch.ContractNo);

            if (projectPatch.ContractValueOption.IsSet)
                writer.WriteString("contractValue", projectPatch.ContractValue);
        }
    }
