using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RetentionReleaseKind" />
/// </summary>
public class RetentionReleaseKindJsonConverter : JsonConverter<RetentionReleaseKind>
{
    /// <summary>
    /// Returns a <see cref="RetentionReleaseKind" /> from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override RetentionReleaseKind Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // GetString throws if the token is not a string or null, so a number in place of the kind
        // fails here.
        string? rawValue = reader.GetString();

        // A JSON null or an unknown string both end in JsonException; this converter has no null
        // result.
        if (rawValue != null && RetentionReleaseKindValueConverter.FromStringOrDefault(rawValue) is RetentionReleaseKind result)
            return result;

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
        RetentionReleaseKind retentionReleaseKind,
        JsonSerializerOptions options)
    {
        // ToJsonValue throws NotImplementedException, not JsonException, for an unmapped value.
        writer.WriteStringValue(RetentionReleaseKindValueConverter.ToJsonValue(retentionReleaseKind).ToString());
    }
}
