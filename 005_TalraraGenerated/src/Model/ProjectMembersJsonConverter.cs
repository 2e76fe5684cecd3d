/*
 * Reads and writes ProjectMembers, whose JSON holds a members array, a candidates array and a
 * canManage flag. Read hands each array to JsonSerializer with the same options, so each element
 * is parsed by whatever converters those options register for ProjectMember and
 * ProjectMemberCandidate. It then requires all three keys to be present and non-null.
 * WriteProperties writes both lists through JsonSerializer in the same way, then writes canManage
 * unconditionally.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="ProjectMembers" />
/// </summary>
public class ProjectMembersJsonConverter : JsonConverter<ProjectMembers>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectMembers" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ProjectMembers Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The object's own keys are matched only one level below this depth, and its closing token
        // at this depth ends the loop.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option stays default until its key is read, so absent keys and explicit nulls can
        // be told apart below.
        Option<List<ProjectMember>?> members = default;
        Option<List<ProjectMemberCandidate>?> candidates = default;
        Option<bool?> canManage = default;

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
                    case "members":
                        // Deserialize reads the whole array and leaves the reader on its closing
                        // bracket. A JSON null here gives a null list, which the not-nullable
                        // check rejects. An empty array gives an empty list and is accepted.
                        members = new Option<List<ProjectMember>?>(JsonSerializer.Deserialize<List<ProjectMember>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "candidates":
                        candidates = new Option<List<ProjectMemberCandidate>?>(JsonSerializer.Deserialize<List<ProjectMemberCandidate>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "canManage":
                        // A null token is kept as a set null so the check below can reject it. Any
                        // token other than true or false makes GetBoolean throw.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            canManage = new Option<bool?>(null);
                        else
                            canManage = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    default:
                        break;
                }
            }
        }

        // Missing keys raise ArgumentException naming the field, before any null check runs.
        if (members.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMembers.", nameof(members));

        if (candidates.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMembers.", nameof(candidates));

        if (canManage.IsUnset)
            throw new ArgumentException("Property is required for class ProjectMembers.", nameof(canManage));

        if (members.IsSet && members.Value is null)
            throw new ArgumentNullException(nameof(members), "Property is not nullable for class ProjectMembers.");

        if (candidates.IsSet && candidates.Value is null)
            throw new ArgumentNullException(nameof(candidates), "Property is not nullable for class ProjectMembers.");

        if (canManage.IsSet && canManage.Value == null)
            throw new ArgumentNullException(nameof(canManage), "Property is not nullable for class ProjectMembers.");

        // canManage is unwrapped from bool? after the check above ensured it holds a value.
        return new ProjectMembers(members.Value!, candidates.Value!, canManage.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMembers" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMembers"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ProjectMembers projectMembers, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, projectMembers, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectMembers" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMembers"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, ProjectMembers projectMembers, JsonSerializerOptions jsonSerializerOptions)
    {
        // CanManage is a bool and always has a value, so only the two lists are guarded. An empty
        // list passes and is written as [].
        if (projectMembers.Members == null)
            throw new ArgumentNullException(nameof(projectMembers.Members), "Property is required for class ProjectMembers.");

        if (projectMembers.Candidates == null)
            throw new ArgumentNullException(nameof(projectMembers.Candidates), "Property is required for class ProjectMembers.");

        // WritePropertyName writes the key, and Serialize then supplies its value, with each
        // element written by the converter the options hold for its type.
        writer.WritePropertyName("members");
        JsonSerializer.Serialize(writer, projectMembers.Members, jsonSerializerOptions);
        writer.WritePropertyName("candidates");
        JsonSerializer.Serialize(writer, projectMembers.Candidates, jsonSerializerOptions);
        // false is written as well as true, so every completed object carries the key that Read
        // requires.
        writer.WriteBoolean("canManage", projectMembers.CanManage);
    }
}
