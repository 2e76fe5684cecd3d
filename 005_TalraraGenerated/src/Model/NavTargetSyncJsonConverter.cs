/*
 * Converts NavTargetSync, whose only member is the screen discriminator, to and from JSON. Read
 * scans the direct members of the current object for "screen", decodes it with
 * NavTargetSync.ScreenEnumFromStringOrDefault and builds the model. Write emits a one-member
 * object through WriteProperties using ScreenEnumToJsonValue. As a result, "sync" is the only
 * screen string accepted or produced.
 */
namespace Talrara.Generated.Model;

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

/// <summary>
/// A Json converter for type <see cref="NavTargetSync" />
/// </summary>
public class NavTargetSyncJsonConverter : JsonConverter<NavTargetSync>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetSync" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetSync Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening brace. A key counts only when it is one level below it, and the
        // loop stops at the closing token at this same depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Stays at its default until a top-level "screen" key is decoded; a later duplicate key
        // replaces the earlier value.
        Option<NavTargetSync.ScreenEnum?> screen = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Keys nested deeper are ignored, so {"a":{"screen":"sync"}} leaves screen unset and
            // fails with ArgumentException.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for non-string tokens such as numbers. A null
                        // value skips to the next token and leaves screen unset.
                        string? screenRawValue = utf8JsonReader.GetString();
                        if (screenRawValue == null)
                            continue;
                        // Exact, case-sensitive match: only "sync" decodes, and "Sync" gives null
                        // so the read fails with JsonException.
                        NavTargetSync.ScreenEnum? screenDecodedValue = NavTargetSync.ScreenEnumFromStringOrDefault(screenRawValue);
                        
                        if (screenDecodedValue == null)
                            throw new JsonException();

                        screen = new Option<NavTargetSync.ScreenEnum?>(screenDecodedValue);
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing screen and a JSON null screen both end here, because the null case never sets
        // the Option.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetSync.", nameof(screen));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetSync.");

        // Unwraps the Option and then the nullable enum; the check above guarantees that both are
        // present.
        return new NavTargetSync(screen.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetSync" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetSync"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetSync navTargetSync,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetSync, jsonSerializerOptions);
        
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetSync" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetSync"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetSync navTargetSync,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Throws NotImplementedException for any value but Sync. For example, default(ScreenEnum)
        // is 0 because Sync is numbered 1.
        var screenRawValue = NavTargetSync.ScreenEnumToJsonValue(navTargetSync.Screen);
        writer.WriteString("screen", screenRawValue);
    }
}
