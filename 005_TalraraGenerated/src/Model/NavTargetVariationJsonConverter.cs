/*
 * Converts NavTargetVariation to and from JSON. Read collects screen, projectId and variationId
 * from the members directly on the current object into Option holders. It then requires all three
 * to be present and non-null before constructing the model. Write wraps WriteProperties in an
 * object; WriteProperties null-checks the two identifiers and encodes screen with
 * NavTargetVariation.ScreenEnumToJsonValue. That is the inverse of the
 * ScreenEnumFromStringOrDefault call Read uses, so "variation" is the only screen value in either
 * direction. Empty identifier strings pass both ways; only the model's Validate checks their
 * length.
 */
namespace Talrara.Generated.Model;

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

/// <summary>
/// A Json converter for type <see cref="NavTargetVariation" />
/// </summary>
public class NavTargetVariationJsonConverter : JsonConverter<NavTargetVariation>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetVariation" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetVariation Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the starting token. It is used both to find this object's own keys, one level
        // deeper, and to find its closing token.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a bare string, is rejected with
        // JsonException before any token is consumed.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Later checks treat an Option left at its default as a key that never appeared. A
        // repeated key is simply overwritten, so the last one wins.
        Option<NavTargetVariation.ScreenEnum?> screen = default;
        Option<string?> projectId = default;
        Option<string?> variationId = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // In {"projectId":"p","meta":{"variationId":"v"}} the inner variationId sits two
            // levels down and is ignored. variationId therefore stays unset and the read fails as
            // missing.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances to the value token; without this step GetString below would return the
                // key name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        // A JSON null skips to the next token and leaves screen unset. GetString
                        // throws InvalidOperationException on numbers, booleans or other
                        // non-string tokens.
                        string? screenRawValue = utf8JsonReader.GetString();
                        if (screenRawValue == null)
                            continue;
                        // Case-sensitive: "Variation" or "sheet" decode to null and raise
                        // JsonException.
                        NavTargetVariation.ScreenEnum? screenDecodedValue = NavTargetVariation.ScreenEnumFromStringOrDefault(screenRawValue);
                        
                        if (screenDecodedValue == null)
                            throw new JsonException();

                        screen = new Option<NavTargetVariation.ScreenEnum?>(screenDecodedValue);
                        break;
                    case "projectId":
                        // A JSON null here is kept as a set Option holding null, which the null
                        // checks below turn into ArgumentNullException. A non-string token makes
                        // GetString throw InvalidOperationException.
                        projectId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "variationId":
                        variationId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for all three keys before any null check, so a missing key is
        // reported ahead of a null one.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetVariation.", nameof(screen));

        if (!projectId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetVariation.", nameof(projectId));

        if (!variationId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetVariation.", nameof(variationId));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetVariation.");

        if (projectId.IsSet && projectId.Value == null)
            throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class NavTargetVariation.");

        if (variationId.IsSet && variationId.Value == null)
            throw new ArgumentNullException(nameof(variationId), "Property is not nullable for class NavTargetVariation.");

        // Both unwraps are guaranteed to succeed by the checks above.
        return new NavTargetVariation(screen.Value!.Value!, projectId.Value!, variationId.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetVariation" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetVariation"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetVariation navTargetVariation,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetVariation, jsonSerializerOptions);
        
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetVariation" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetVariation"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetVariation navTargetVariation,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Both identifiers are checked before this method writes any member.
        if (navTargetVariation.ProjectId == null)
            throw new ArgumentNullException(nameof(navTargetVariation.ProjectId), "Property is required for class NavTargetVariation.");

        if (navTargetVariation.VariationId == null)
            throw new ArgumentNullException(nameof(navTargetVariation.VariationId), "Property is required for class NavTargetVariation.");

        // Throws NotImplementedException for any value but Variation, including
        // default(ScreenEnum), which is 0 because Variation is numbered 1.
        var screenRawValue = NavTargetVariation.ScreenEnumToJsonValue(navTargetVariation.Screen);
        writer.WriteString("screen", screenRawValue);

        writer.WriteString("projectId", navTargetVariation.ProjectId);
        writer.WriteString("variationId", navTargetVariation.VariationId);
    }
}
