/*
 * Reads and writes ProjectMemberCandidate as a JSON object with the keys personId, name and role.
 * Read walks the tokens of one object and stores each recognised key in an Option. It then rejects
 * the result if any key is missing or null, and only after that calls the constructor. Write opens
 * the object and delegates to WriteProperties, which checks the two strings and emits all three
 * pairs, taking the role text from TenantRoleValueConverter.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="ProjectMemberCandidate" />
/// </summary>
public class ProjectMemberCandidateJsonConverter : JsonConverter<ProjectMemberCandidate>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectMemberCandidate" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ProjectMemberCandidate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This object's own keys sit one level deeper than this depth, and its closing token
        // returns to it. For a root object at depth 0, its keys are at depth 1, and the keys of
        // any nested object at depth 2 are ignored.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any other starting token, such as a bare string or null, cannot hold the properties and
        // is refused with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field stays default until its key is read, so the checks after the loop can tell a
        // missing key from one sent as null.
        Option<string?> personId = default;
        Option<string?> name = default;
        Option<TenantRole?> role = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only keys one level below the start are matched. The values of unknown keys are
            // stepped over by the outer loop, because their nested keys fail this depth test.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the key onto its value token, which the switch then reads.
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
                        // Deserialize consumes the whole value with whatever converter the options
                        // hold for TenantRole?. It leaves the reader on the value's last token, so
                        // the loop's next Read moves past it.
                        role = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // All missing-key checks run before any null check. For example, {"personId":null} with no
        // other keys fails on name first.
        if (personId.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMemberCandidate.", nameof(personId));

        if (name.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMemberCandidate.", nameof(name));

        if (role.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMemberCandidate.", nameof(role));

        if (personId.IsSet && personId.Value is null)
            throw new ArgumentNullException(nameof(personId), "Property is not nullable for class ProjectMemberCandidate.");

        if (name.IsSet && name.Value is null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class ProjectMemberCandidate.");

        if (role.IsSet && role.Value == null)
            throw new ArgumentNullException(nameof(role), "Property is not nullable for class ProjectMemberCandidate.");

        return new ProjectMemberCandidate(personId.Value, name.Value, role.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMemberCandidate" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMemberCandidate"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ProjectMemberCandidate projectMemberCandidate, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties emits bare name/value pairs with no braces, so it can only run while an
        // object is open; Write supplies both ends.
        WriteProperties(writer, projectMemberCandidate, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMemberCandidate" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMemberCandidate"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, ProjectMemberCandidate projectMemberCandidate, JsonSerializerOptions jsonSerializerOptions)
    {
        // Role is a non-nullable enum, so only the two strings need a null check before writing.
        if (projectMemberCandidate.PersonId == null)
            throw new ArgumentNullException(nameof(projectMemberCandidate.PersonId), "Property is required for class ProjectMemberCandidate.");

        if (projectMemberCandidate.Name == null)
            throw new ArgumentNullException(nameof(projectMemberCandidate.Name), "Property is required for class ProjectMemberCandidate.");

        writer.WriteString("personId", projectMemberCandidate.PersonId);
        writer.WriteString("name", projectMemberCandidate.Name);
        string? roleRawValue = TenantRoleValueConverter.ToJsonValue(projectMemberCandidate.Role);
        writer.WriteString("role", roleRawValue);
    }
}
