/*
 * Converts ProjectMembersDraft to and from JSON with System.Text.Json, reading and writing one
 * required "members" list. Read walks the reader token by token from the opening token to its
 * matching close and picks out direct property names. It hands the "members" value to
 * JsonSerializer with the caller's options, so the list items use whatever converters those
 * options carry. Write opens an object and delegates to WriteProperties, which emits the property
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    public class ProjectMembersDraftJsonConverter : JsonConverter<ProjectMembersDraft>
    {
        /// <summary>
        /// The JsonConverter for writing ProjectMembersDraft
        /// </summary>
        public ProjectMembersDraftJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="ProjectMembersDraft"/>
        /// </summary>
        public override ProjectMembersDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can tell its own closing token
            // and its own direct properties apart from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string or a JSON null, is rejected with
            // JsonException before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<ProjectMemberDraft>?> members = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled; names inside nested
                // objects are passed over as the loop reads through them.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name onto its value, which the switch then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "members":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket; a second "members" key overwrites the first.
                            members = new Option<List<ProjectMemberDraft>?>(JsonSerializer.Deserialize<List<ProjectMemberDraft>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored, and the outer loop reads past their values.
                        default:
                            break;
                    }
                }
            }

            // A missing key throws ArgumentException rather than JsonException, and "members":
            // null throws ArgumentNullException below; an empty array passes both checks.
            if (!members.IsSet)
                throw new ArgumentException("Property is required for class ProjectMembersDraft.", nameof(members));

            if (members.IsSet && members.Value == null)
                throw new ArgumentNullException(nameof(members), "Property is not nullable for class ProjectMembersDraft.");

            return new ProjectMembersDraft(members.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ProjectMembersDraft"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProjectMembersDraft projectMembersDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces, so it can also fill an object that a caller has
            // already opened.
            WriteProperties(writer, projectMembersDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectMembersDraft"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ProjectMembersDraft projectMembersDraft, JsonSerializerOptions jsonSerializerOptions)
        {

            // The null check runs before the property name is written, so a failure leaves no name
            // without a value in the writer.
            if (projectMembersDraft.Members == null)
                throw new ArgumentNullException(nameof(projectMembersDraft.Members), "Property is required for class ProjectMembersDraft.");

            writer.WritePropertyName("members");
            JsonSerializer.Serialize(writer, projectMembersDraft.Members, jsonSerializerOptions);
        }
    }
