/*
 * Converts NavTargetJournal to and from JSON with System.Text.Json. Read scans one object's
 * tokens, keeps its direct screen, projectId and entryId values, and builds the model only after
 * confirming each was present and non-null. Write wraps WriteProperties in an object; that method
 * checks both ids, then writes screen as "journal" followed by the two ids.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="NavTargetJournal" />
/// </summary>
public class NavTargetJournalJsonConverter : JsonConverter<NavTargetJournal>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetJournal" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetJournal Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token, used to match the closing token and to pick out direct
        // properties.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<NavTargetJournal.ScreenEnum?> screen = default;
        Option<string?> projectId = default;
        Option<string?> entryId = default;

        while (utf8JsonReader.Read())
        {
            // Breaks only on the end token at the starting depth. A nested object's EndObject is
            // one level deeper and does not end the read.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // For an object starting at depth 0, its own property names are at depth 1. Names
            // inside nested values are deeper and skipped, so {"x":{"screen":"bad"}} does not
            // touch screen.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        string? screenRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves screen unset, so it fails as missing with
                        // ArgumentException rather than as null. Only a non-null string is mapped,
                        // and anything but "journal" throws JsonException.
                        if (screenRawValue != null)
                        {
                            NavTargetJournal.ScreenEnum? screenRawValueConverted = NavTargetJournal.ScreenEnumFromStringOrDefault(screenRawValue);

                            if (screenRawValueConverted == null)
                                throw new JsonException();

                            screen = new Option<NavTargetJournal.ScreenEnum?>(screenRawValueConverted);
                        }
                        break;
                    case "projectId":
                        // GetString gives null for a JSON null, which is rejected after the loop,
                        // and throws for a number. A repeated name keeps the last value.
                        projectId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "entryId":
                        // An empty string passes this converter; only the model's Validate flags
                        // lengths below one.
                        entryId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Absent fields fail here with ArgumentException before any null check runs.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetJournal.", nameof(screen));

        if (!projectId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetJournal.", nameof(projectId));

        if (!entryId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetJournal.", nameof(entryId));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetJournal.");

        if (projectId.IsSet && projectId.Value == null)
            throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class NavTargetJournal.");

        if (entryId.IsSet && entryId.Value == null)
            throw new ArgumentNullException(nameof(entryId), "Property is not nullable for class NavTargetJournal.");

        // Every Value is known to be non-null here, so the unwrapping cannot throw.
        return new NavTargetJournal(screen.Value!.Value!, projectId.Value!, entryId.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetJournal" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetJournal"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetJournal navTargetJournal,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetJournal, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetJournal" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetJournal"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetJournal navTargetJournal,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Both ids are checked before any property is written into the object opened by Write.
        if (navTargetJournal.ProjectId == null)
            throw new ArgumentNullException(nameof(navTargetJournal.ProjectId), "Property is required for class NavTargetJournal.");

        if (navTargetJournal.EntryId == null)
            throw new ArgumentNullException(nameof(navTargetJournal.EntryId), "Property is required for class NavTargetJournal.");

        // ScreenEnumToJsonValue maps Journal to "journal" and throws NotImplementedException for
        // any other value, such as an uninitialised enum 0.
        var screenRawValue = NavTargetJournal.ScreenEnumToJsonValue(navTargetJournal.Screen);
        writer.WriteString("screen", screenRawValue);
        writer.WriteString("projectId", navTargetJournal.ProjectId);
        writer.WriteString("entryId", navTargetJournal.EntryId);
    }
}
