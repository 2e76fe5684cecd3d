/*
 * Converts NavTargetSheet to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and records screen, projectId and sheetId when they appear directly on that object. It
 * then rejects the payload if any of the three is missing or null, and only then calls the model's
 * constructor. Write opens an object and hands off to WriteProperties, which checks the two
 * strings for null and emits screen through NavTargetSheet.ScreenEnumToJsonValue, so "sheet" is
 * the only screen string accepted or produced. Minimum-length rules are not applied here; they
 * live only in the model's Validate.
 */
namespace Talrara.Generated.Model;

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

/// <summary>
/// A Json converter for type <see cref="NavTargetSheet" />
/// </summary>
public class NavTargetSheetJsonConverter : JsonConverter<NavTargetSheet>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetSheet" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetSheet Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. A key belongs to this object only when it sits one level
        // deeper, and the loop ends at the closing token back at this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Later checks treat an Option left at its default as a key that never appeared. Each case
        // below replaces its Option, so a repeated key is overwritten and the last occurrence
        // wins.
        Option<NavTargetSheet.ScreenEnum?> screen = default;
        Option<string?> projectId = default;
        Option<string?> sheetId = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test skips keys of nested objects. In
            // {"screen":"sheet","x":{"sheetId":"a"}} the inner sheetId is two levels below the
            // start, so it is not taken and sheetId stays unset. Values of unknown keys are not
            // skipped explicitly; the loop simply reads through their tokens.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the key to its value token so that GetString below reads the value
                // and not the key name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a number or other non-string token. A null
                        // screen skips to the next token and leaves screen unset, so it is
                        // reported below as missing.
                        string? screenRawValue = utf8JsonReader.GetString();
                        if (screenRawValue == null)
                            continue;
                        // Matching is exact and case-sensitive. "sheet" decodes, while "Sheet" or
                        // "sync" give null and end the read with JsonException.
                        NavTargetSheet.ScreenEnum? screenDecodedValue = NavTargetSheet.ScreenEnumFromStringOrDefault(screenRawValue);
                        
                        if (screenDecodedValue == null)
                            throw new JsonException();

                        screen = new Option<NavTargetSheet.ScreenEnum?>(screenDecodedValue);
                        break;
                    case "projectId":
                        projectId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "sheetId":
                        sheetId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Every presence check runs before any null check. A payload that lacks sheetId and has a
        // null projectId therefore fails on sheetId's absence first.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetSheet.", nameof(screen));

        if (!projectId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetSheet.", nameof(projectId));

        if (!sheetId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetSheet.", nameof(sheetId));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetSheet.");

        // A JSON null for projectId is stored as a set Option holding null, so it fails here with
        // ArgumentNullException rather than as missing.
        if (projectId.IsSet && projectId.Value == null)
            throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class NavTargetSheet.");

        if (sheetId.IsSet && sheetId.Value == null)
            throw new ArgumentNullException(nameof(sheetId), "Property is not nullable for class NavTargetSheet.");

        // Unwraps first the Option and then the nullable enum; the checks above guarantee that
        // both hold values.
        return new NavTargetSheet(screen.Value!.Value!, projectId.Value!, sheetId.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetSheet" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetSheet"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetSheet navTargetSheet,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetSheet, jsonSerializerOptions);
        
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetSheet" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetSheet"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetSheet navTargetSheet,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Both null checks run before this method writes any member, though Write has already
        // opened the object.
        if (navTargetSheet.ProjectId == null)
            throw new ArgumentNullException(nameof(navTargetSheet.ProjectId), "Property is required for class NavTargetSheet.");

        if (navTargetSheet.SheetId == null)
            throw new ArgumentNullException(nameof(navTargetSheet.SheetId), "Property is required for class NavTargetSheet.");

        // Throws NotImplementedException for any value other than Sheet. That includes
        // default(ScreenEnum), which is 0 because Sheet is numbered 1.
        var screenRawValue = NavTargetSheet.ScreenEnumToJsonValue(navTargetSheet.Screen);
        writer.WriteString("screen", screenRawValue);

        // Empty strings are written as they are; no length check happens on this path.
        writer.WriteString("projectId", navTargetSheet.ProjectId);
        writer.WriteString("sheetId", navTargetSheet.SheetId);
    }
}
