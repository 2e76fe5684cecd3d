/*
 * Converts NavTargetProject to and from JSON with System.Text.Json. Read consumes the tokens of
 * one object, stores its direct screen and projectId values, and builds the model only after both
 * pass presence and null checks. Write opens an object, lets WriteProperties check ProjectId and
 * write screen then projectId, and closes the object.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="NavTargetProject" />
/// </summary>
public class NavTargetProjectJsonConverter : JsonConverter<NavTargetProject>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetProject" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetProject Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token, which marks both the closing token and the level of direct
        // properties.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<NavTargetProject.ScreenEnum?> screen = default;
        Option<string?> projectId = default;

        while (utf8JsonReader.Read())
        {
            // Reading stops at the EndObject matching the start. For
            // {"screen":"project","meta":{}} the inner EndObject is one level deeper and does not
            // stop it.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start are handled, so "meta" reaches the default case
            // and its contents are passed over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        string? screenRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves screen unset, and it later fails as missing.
                        // "project" maps to Project; any other string throws JsonException.
                        if (screenRawValue != null)
                        {
                            NavTargetProject.ScreenEnum? screenRawValueConverted = NavTargetProject.ScreenEnumFromStringOrDefault(screenRawValue);

                            if (screenRawValueConverted == null)
                                throw new JsonException();

                            screen = new Option<NavTargetProject.ScreenEnum?>(screenRawValueConverted);
                        }
                        break;
                    case "projectId":
                        // GetString returns null for a JSON null and throws for a number. A
                        // repeated projectId overwrites the earlier one.
                        projectId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Missing fields throw ArgumentException; fields present as null throw
        // ArgumentNullException further down.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetProject.", nameof(screen));

        if (!projectId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetProject.", nameof(projectId));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetProject.");

        if (projectId.IsSet && projectId.Value == null)
            throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class NavTargetProject.");

        // The values are non-null here, so unwrapping cannot throw.
        return new NavTargetProject(screen.Value!.Value!, projectId.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetProject" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetProject"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetProject navTargetProject,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetProject, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetProject" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetProject"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetProject navTargetProject,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Only null is rejected; an empty ProjectId is written as it is.
        if (navTargetProject.ProjectId == null)
            throw new ArgumentNullException(nameof(navTargetProject.ProjectId), "Property is required for class NavTargetProject.");

        // ScreenEnumToJsonValue returns "project" for Project and throws NotImplementedException
        // for any other value.
        var screenRawValue = NavTargetProject.ScreenEnumToJsonValue(navTargetProject.Screen);
        writer.WriteString("screen", screenRawValue);
        writer.WriteString("projectId", navTargetProject.ProjectId);
    }
}
