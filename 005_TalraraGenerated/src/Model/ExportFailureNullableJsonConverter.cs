using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="ExportFailure" />
/// </summary>
public class ExportFailureNullableJsonConverter : JsonConverter<ExportFailure?>
{
    /// <summary>
    /// Returns a ExportFailure from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override ExportFailure? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null becomes a null ExportFailure, as used by ExportJob.Failure.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        // Non-string tokens make GetString throw before the lookup.
        string? rawValue = reader.GetString();
        ExportFailure? value = rawValue == null
            ? null
            : ExportFailureValueConverter.FromStringOrDefault(rawValue);
        // Unknown text fails deserialisation with JsonException.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a ExportFailure as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="exportFailure"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, ExportFailure? exportFailure, JsonSerializerOptions options)
    {
        // Null is written as a JSON null literal so the property round-trips.
        if (exportFailure != null)
            writer.WriteStringValue(ExportFailureValueConverter.ToJsonValue(exportFailure.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
