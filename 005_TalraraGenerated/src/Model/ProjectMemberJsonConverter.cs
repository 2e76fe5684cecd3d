/*
 * Reads and writes ProjectMember as a JSON object with five keys: personId, name, role,
 * projectRole and access. Read collects recognised keys one level below the starting token into
 * Options. It requires all five keys to be present and non-null, then builds the member through
 * its five-argument constructor. Write opens an object and calls WriteProperties, which
 * null-checks the two strings and writes the enum keys as text through TenantRoleValueConverter
 * and ProjectMemberAccessValueConverter.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="ProjectMember" />
/// </summary>
public class ProjectMemberJsonConverter : JsonConverter<ProjectMember>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectMember" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ProjectMember Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The matching EndObject or EndArray at this same depth ends the loop, and keys are
        // matched only at this depth plus one.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // If the reader starts on an array, no key sits directly below it. Every Option then stays
        // unset, and the first required check throws ArgumentException.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Fields start as default and are replaced only when their key appears, which lets the
        // checks below separate absent keys from null values. If a key repeats, the last value
        // read wins.
        Option<string?> personId = default;
        Option<string?> name = default;
        Option<TenantRole?> role = default;
        Option<TenantRole?> projectRole = default;
        Option<ProjectMemberAccess?> access = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the key onto its value, so each case reads the value token directly.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "personId":
                        personId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "name":
                        name = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "role":
                        // role and projectRole both parse through the options' converter for
                        // TenantRole?, and access through the one for ProjectMemberAccess?. Each
                        // call consumes the full value.
                        role = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "projectRole":
                        projectRole = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "access":
                        access = new Option<ProjectMemberAccess?>(JsonSerializer.Deserialize<ProjectMemberAccess?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for every key before nullness. For example, an object that lacks
        // access and has name set to null fails on access first.
        if (personId.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMember.", nameof(personId));

        if (name.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMember.", nameof(name));

        if (role.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMember.", nameof(role));

        if (projectRole.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMember.", nameof(projectRole));

        if (access.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMember.", nameof(access));

        if (personId.IsSet && personId.Value is null)
            throw new ArgumentNullException(nameof(personId), "Property is not nullable for class ProjectMember.");

        if (name.IsSet && name.Value is null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class ProjectMember.");

        if (role.IsSet && role.Value == null)
            throw new ArgumentNullException(nameof(role), "Property is not nullable for class ProjectMember.");

        if (projectRole.IsSet && projectRole.Value == null)
            throw new ArgumentNullException(nameof(projectRole), "Property is not nullable for class ProjectMember.");

        if (access.IsSet && access.Value == null)
            throw new ArgumentNullException(nameof(access), "Property is not nullable for class ProjectMember.");

        // The strings pass through as read. The three enums are unwrapped from their nullables,
        // which the checks above have made non-null.
        return new ProjectMember(personId.Value, name.Value, role.Value!.Value!, projectRole.Value!.Value!, access.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMember" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMember"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ProjectMember projectMember, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties writes pairs only, with no braces, so Write must open and close the
        // object around it.
        WriteProperties(writer, projectMember, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMember" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMember"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, ProjectMember projectMember, JsonSerializerOptions jsonSerializerOptions)
    {
        // Role, ProjectRole and Access are enum values and need no null check; only the two
        // strings are guarded.
        if (projectMember.PersonId == null)
            throw new ArgumentNullException(nameof(projectMember.PersonId), "Property is required for class ProjectMember.");

        if (projectMember.Name == null)
            throw new ArgumentNullException(nameof(projectMember.Name), "Property is required for class ProjectMember.");

        writer.WriteString("personId", projectMember.PersonId);
        writer.WriteString("name", projectMember.Name);
        string? roleRawValue = TenantRoleValueConverter.ToJsonValue(projectMember.Role);
        writer.WriteString("role", roleRawValue);
        string? projectRoleRawValue = TenantRoleValueConverter.ToJsonValue(projectMember.ProjectRole);
        writer.WriteString("projectRole", projectRoleRawValue);
        // ProjectMemberAccessValueConverter maps Assigned, TenantWide and Client to "assigned",
        // "tenantWide" and "client". For example, TenantWide writes "access":"tenantWide", and any
        // other enum value makes it throw NotImplementedException.
        string? accessRawValue = ProjectMemberAccessValueConverter.ToJsonValue(projectMember.Access);
        writer.WriteString("access", accessRawValue);
    }
}
