/*
 * Converts RefreshRequest to and from JSON, where the single refreshToken string is required and
 * may not be null. Read scans the tokens of one object for that top-level property. It then throws
 * ArgumentException if the property never appeared, or ArgumentNullException if it was null. Write
 * wraps WriteProperties in the object's braces.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RefreshRequest" />
/// </summary>
public class RefreshRequestJsonConverter : JsonConverter<RefreshRequest>
{
    /// <summary>
    /// Returns a new instance of <see cref="RefreshRequest">.
    /// </summary>
    public RefreshRequestJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="RefreshRequest" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    public override RefreshRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The loop stops at the closing token found at this depth, and names are matched only one
        // level below it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // If the reader is on anything other than an object or array start, the converter fails at
        // once with JsonException.
        if (utf8JsonReader.TokenType is not JsonTokenType.StartObject and not JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> refreshToken = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The Read after taking the name advances onto the value. Names inside nested values
            // of unknown properties are skipped, and a repeated refreshToken keeps the last value.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "refreshToken":
                        // A JSON null is recorded as set with a null value; the ! only silences
                        // the compiler, and the null is caught after the loop. A non-string token
                        // makes GetString throw.
                        refreshToken = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Absence and null are checked separately. {} gives ArgumentException, while
        // {"refreshToken": null} gives ArgumentNullException.
        if (refreshToken.IsSet == false)
            throw new ArgumentException("Property is required for class RefreshRequest.", nameof(refreshToken));

        if (refreshToken.IsSet && refreshToken.Value == null)
            throw new ArgumentNullException(nameof(refreshToken), "Property is not nullable for class RefreshRequest.");

        // The value was checked non-null just above, so the ! here cannot hide a null.
        return new RefreshRequest(refreshToken.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="RefreshRequest" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="refreshRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, RefreshRequest refreshRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, refreshRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="RefreshRequest" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="refreshRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, RefreshRequest refreshRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // A null token is rejected before the property is written, so the writer holds only the
        // start of the object Write has already opened.
        if (refreshRequest.RefreshToken == null)
            throw new ArgumentNullException(nameof(refreshRequest.RefreshToken), "Property is required for class RefreshRequest.");

        writer.WriteString("refreshToken", refreshRequest.RefreshToken);
    }
}
