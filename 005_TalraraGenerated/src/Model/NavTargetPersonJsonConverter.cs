/*
 * Converts NavTargetPerson to and from JSON with System.Text.Json. Read scans the tokens of one
 * object, keeps its top-level screen and personId, and constructs the model once both are present
 * and non-null. Write opens an object and calls WriteProperties, which checks PersonId and writes
 * screen then personId.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="NavTargetPerson" />
/// </summary>
public class NavTargetPersonJsonConverter : JsonConverter<NavTargetPerson>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetPerson" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetPerson Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Starting depth, compared against later tokens to find the end and the direct properties.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<NavTargetPerson.ScreenEnum?> screen = default;
        Option<string?> personId = default;

        while (utf8JsonReader.Read())
        {
            // Ends at the closing token of the same depth. Closing tokens of nested objects or
            // arrays are deeper and pass through.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Direct property names sit exactly one level below the start. Unknown names and
            // anything inside nested values are skipped by the default path.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        string? screenRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves screen unset and is reported as missing. A string
                        // other than "person" yields null from ScreenEnumFromStringOrDefault and
                        // throws JsonException.
                        if (screenRawValue != null)
                        {
                            NavTargetPerson.ScreenEnum? screenRawValueConverted = NavTargetPerson.ScreenEnumFromStringOrDefault(screenRawValue);

                            if (screenRawValueConverted == null)
                                throw new JsonException();

                            screen = new Option<NavTargetPerson.ScreenEnum?>(screenRawValueConverted);
                        }
                        break;
                    case "personId":
                        // A JSON null becomes a set null and fails after the loop. An empty string
                        // passes here and is caught only by the model's Validate.
                        personId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for both fields before nullness.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetPerson.", nameof(screen));

        if (!personId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetPerson.", nameof(personId));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetPerson.");

        if (personId.IsSet && personId.Value == null)
            throw new ArgumentNullException(nameof(personId), "Property is not nullable for class NavTargetPerson.");

        // Both values are non-null at this point, so unwrapping cannot throw.
        return new NavTargetPerson(screen.Value!.Value!, personId.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetPerson" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetPerson"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetPerson navTargetPerson,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetPerson, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetPerson" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetPerson"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetPerson navTargetPerson,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Checked before screen or personId is written.
        if (navTargetPerson.PersonId == null)
            throw new ArgumentNullException(nameof(navTargetPerson.PersonId), "Property is required for class NavTargetPerson.");

        // Person maps to "person"; any other enum value makes ScreenEnumToJsonValue throw
        // NotImplementedException.
        var screenRawValue = NavTargetPerson.ScreenEnumToJsonValue(navTargetPerson.Screen);
        writer.WriteString("screen", screenRawValue);
        // A model with PersonId p7 comes out as {"screen":"person","personId":"p7"}.
        writer.WriteString("personId", navTargetPerson.PersonId);
    }
}
