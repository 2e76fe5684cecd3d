/*
 * Reads and writes ProjectMemberDraft, where personId is a required GUID and projectRole is
 * optional. Read keeps projectRole as an Option and hands that Option straight to the constructor.
 * A draft read without the key therefore still records that no role was given, and WriteProperties
 * then leaves the key out. An explicit null is refused for either key.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="ProjectMemberDraft" />
/// </summary>
public class ProjectMemberDraftJsonConverter : JsonConverter<ProjectMemberDraft>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectMemberDraft" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ProjectMemberDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Keys of this object are matched only at one level below this depth; the closing token at
        // this depth ends the loop.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<Guid?> personId = default;
        Option<TenantRole?> projectRole = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "personId":
                        // A JSON null is stored as a set but empty value, so it fails the
                        // not-nullable check below. Any other token goes to GetGuid, which throws
                        // unless it is a string in GUID form.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            personId = new Option<Guid?>(null);
                        else
                            personId = new Option<Guid?>(utf8JsonReader.GetGuid());
                        break;
                    case "projectRole":
                        // Deserialize leaves the reader on the value's last token; the options
                        // decide which converter parses the role.
                        projectRole = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // Only personId is required. projectRole may be absent, but if it is present it must not
        // be null.
        if (personId.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMemberDraft.", nameof(personId));

        if (personId.IsSet && personId.Value == null)
            throw new ArgumentNullException(nameof(personId), "Property is not nullable for class ProjectMemberDraft.");

        if (projectRole.IsSet && projectRole.Value == null)
            throw new ArgumentNullException(nameof(projectRole), "Property is not nullable for class ProjectMemberDraft.");

        // The projectRole Option is passed as read, which keeps unset distinct from set.
        return new ProjectMemberDraft(personId.Value!.Value!, projectRole);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMemberDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMemberDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ProjectMemberDraft projectMemberDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, projectMemberDraft, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMemberDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMemberDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, ProjectMemberDraft projectMemberDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        // PersonId is a value type, so it is written without a null check.
        writer.WriteString("personId", projectMemberDraft.PersonId);

        // The key is written only when the role was given, either by the reader or through the
        // ProjectRole setter. An unset role produces no projectRole key at all.
        if (projectMemberDraft.ProjectRoleOption.IsSet)
        {
            string? projectRoleRawValue = TenantRoleValueConverter.ToJsonValue(projectMemberDraft.ProjectRole!.Value);
            writer.WriteString("projectRole", projectRoleRawValue);
        }
    }
}
