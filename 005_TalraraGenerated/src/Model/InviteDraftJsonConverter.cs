/*
 * Converts InviteDraft to and from JSON with System.Text.Json and keeps track of which optional
 * members were actually present. Read walks the tokens of one object and collects each known
 * property into an Option. It then requires email, rejects any present member that is null, and
 * calls the constructor. Write emits the braces and delegates to WriteProperties, which always
 * writes email but writes name, role and projects only when their Option is set, so an absent
 * member stays absent on the next read.
 */
#pragma warning disable CS0618 // warns when using the Option type to mimic the old behavior of optional non-nullable fields

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="InviteDraft" />
    /// </summary>
    public class InviteDraftJsonConverter : JsonConverter<InviteDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="InviteDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override InviteDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find this object's own closing token and tell its
            // direct properties (depth + 1) from tokens inside nested values such as the projects
            // array.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be positioned on the opening token; an array start is also
            // accepted, and the loop then ends at the matching EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each of these stays at its default unless its property is read, and the IsSet checks
            // after the loop depend on that to tell a missing member from a present one.
            Option<string> email = default;
            Option<string> name = default;
            Option<TenantRole?> role = default;
            Option<List<string>> projects = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct members are matched; names at deeper depths and unknown names fall
                // through, and the loop keeps reading token by token past their values.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the matching case
                    // consumes.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "email":
                            // A JSON null value yields a null string here; it is kept for now and
                            // rejected by the not-nullable check after the loop.
                            email = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "role":
                            // Role is read through the serializer options, so the TenantRole
                            // handling in those options decides which values are accepted; a JSON
                            // null gives a set Option holding null.
                            role = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projects":
                            projects = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Email is the only required member, so a body such as {"name":"Ann"} throws
            // ArgumentException instead of returning a draft.
            if (!email.IsSet)
                throw new ArgumentException("Property is required for class InviteDraft.", nameof(email));

            if (email.IsSet && email.Value == null)
                throw new ArgumentNullException(nameof(email), "Property is not nullable for class InviteDraft.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class InviteDraft.");

            if (role.IsSet)
                if (role.Value == null)
                    throw new ArgumentNullException(nameof(role), "Property is not nullable for class InviteDraft.");

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class InviteDraft.");

            // The Options are passed through unchanged, so the draft remembers which optional
            // members were present.
            return new InviteDraft(email.Value!, name, role, projects);
        }

        /// <summary>
        /// Serializes a <see cref="InviteDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="inviteDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, InviteDraft inviteDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, inviteDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="InviteDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="inviteDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, InviteDraft inviteDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Set-but-null members are refused before any property is written.
            if (inviteDraft.Email == null)
                throw new ArgumentNullException(nameof(inviteDraft.Email), "Property is required for class InviteDraft.");

            if (inviteDraft.NameOption.IsSet && inviteDraft.Name == null)
                throw new ArgumentNullException(nameof(inviteDraft.Name), "Property is required for class InviteDraft.");

            if (inviteDraft.ProjectsOption.IsSet && inviteDraft.Projects == null)
                throw new ArgumentNullException(nameof(inviteDraft.Projects), "Property is required for class InviteDraft.");

            writer.WriteString("email", inviteDraft.Email);

            if (inviteDraft.NameOption.IsSet)
                writer.WriteString("name", inviteDraft.Name);

            if (inviteDraft.RoleOption.IsSet)
            {
                // The role is converted by TenantRoleValueConverter rather than by the options,
                // and Role!.Value assumes that a set RoleOption holds a non-null role.
                var roleRawValue = TenantRoleValueConverter.ToJsonValue(inviteDraft.Role!.Value);
                writer.WriteString("role", roleRawValue);
            }

            if (inviteDraft.ProjectsOption.IsSet)
            {
                writer.WritePropertyName("projects");
                // The list is written after its property name using the caller's options.
                JsonSerializer.Serialize(writer, inviteDraft.Projects, jsonSerializerOptions);
            }
        }
    }
}
