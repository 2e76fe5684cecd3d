using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RetentionReleaseKind" />
/// </summary>
public class RetentionReleaseKindNullableJsonConverter : JsonConverter<RetentionReleaseKind?>
{
    /// <summary>
    /// Returns a <see cref="RetentionReleaseKind" /> from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override RetentionReleaseKind? Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // A JSON null is a valid result for the nullable type and is returned before GetString is
        // tried.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string? rawValue = reader.GetString();

        if (rawValue != null && RetentionReleaseKindValueConverter.FromStringOrDefault(rawValue) is RetentionReleaseKind result)
            return result;

        // Unknown or non-matching strings throw rather than turn into null, so only a literal null
        // reads as absent.
        throw new JsonException();
    }

    /// <summary>
    /// Writes a <see cref="RetentionReleaseKind" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="retentionReleaseKind"></param>
    /// <param name="options"></param>
    public override void Write(
        Utf8JsonWriter writer,
        RetentionReleaseKind? retentionReleaseKind,
        JsonSerializerOptions options)
    {
        // Null is written as a JSON null, keeping reading and writing symmetric.
        if (retentionReleaseKind != null)
            writer.WriteStringValue(RetentionReleaseKindValueConverter.ToJsonValue(retentionReleaseKind.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
