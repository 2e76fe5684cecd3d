/*
 * Converts NavTargetIpc to and from JSON with System.Text.Json. Read walks the tokens of one
 * object, captures its top-level screen, projectId and no values, and rejects any that are missing
 * or null before calling the constructor. Write opens an object and delegates to WriteProperties,
 * which writes the three fields in a fixed order.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="NavTargetIpc" />
/// </summary>
public class NavTargetIpcJsonConverter : JsonConverter<NavTargetIpc>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetIpc" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetIpc Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The loop uses it to find the matching closing token and to
        // tell direct fields from nested ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<NavTargetIpc.ScreenEnum?> screen = default;
        Option<string?> projectId = default;
        Option<int?> no = default;

        while (utf8JsonReader.Read())
        {
            // Stops only at the end token of the starting depth. In {"a":{"b":1}} the inner
            // EndObject is one level deeper, so reading continues.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start belong to this object. With the object at depth
            // 0, screen sits at depth 1, while a name inside a nested value sits at 2 and is
            // skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        string? screenRawValue = utf8JsonReader.GetString();
                        // A JSON null gives null here, and so does a string that the model's
                        // ScreenEnumFromStringOrDefault does not recognise. Both throw
                        // JsonException, so a null screen never reaches the not-nullable check
                        // below.
                        NavTargetIpc.ScreenEnum? screenRawValueConverted =
                            screenRawValue == null
                            ? (NavTargetIpc.ScreenEnum?)null
                            : NavTargetIpc.ScreenEnumFromStringOrDefault(screenRawValue);

                        if (screenRawValueConverted == null)
                            throw new JsonException();

                        screen = new Option<NavTargetIpc.ScreenEnum?>(screenRawValueConverted);
                        break;
                    case "projectId":
                        // GetString yields null for a JSON null, which is stored as set and
                        // rejected after the loop, and it throws for a number. A repeated name
                        // overwrites the earlier value.
                        projectId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "no":
                        // A JSON null is kept as a set null. Any other token goes through
                        // GetInt32, which throws for non-numbers and for values beyond Int32, such
                        // as 3000000000.
                        no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for every field before nullness, so an absent field raises
        // ArgumentException and a field given as null raises ArgumentNullException.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetIpc.", nameof(screen));

        if (!projectId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetIpc.", nameof(projectId));

        if (!no.IsSet)
            throw new ArgumentException("Property is required for class NavTargetIpc.", nameof(no));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetIpc.");

        if (projectId.IsSet && projectId.Value == null)
            throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class NavTargetIpc.");

        if (no.IsSet && no.Value == null)
            throw new ArgumentNullException(nameof(no), "Property is not nullable for class NavTargetIpc.");

        // The checks above leave every Value non-null, so unwrapping the nullable enum and int
        // cannot throw here.
        return new NavTargetIpc(screen.Value!.Value!, projectId.Value!, no.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetIpc" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetIpc"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetIpc navTargetIpc,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetIpc, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetIpc" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetIpc"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetIpc navTargetIpc,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Checked before anything is written into the object that Write has already opened.
        if (navTargetIpc.ProjectId == null)
            throw new ArgumentNullException(nameof(navTargetIpc.ProjectId), "Property is required for class NavTargetIpc.");

        var screenRawValue = NavTargetIpc.ScreenEnumToJsonValue(navTargetIpc.Screen);
        writer.WriteString("screen", screenRawValue);
        writer.WriteString("projectId", navTargetIpc.ProjectId);
        writer.WriteNumber("no", navTargetIpc.No);
    }
}
