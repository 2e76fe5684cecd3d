using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="ExportFormat" />
/// </summary>
public class ExportFormatNullableJsonConverter : JsonConverter<ExportFormat?>
{
    /// <summary>
    /// Returns a ExportFormat from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override ExportFormat? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null token maps to a null ExportFormat.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        // Non-string tokens make GetString throw before the lookup.
        string? rawValue = reader.GetString();
        ExportFormat? value = rawValue == null
            ? null
            : ExportFormatValueConverter.FromStringOrDefault(rawValue);
        // Unknown format text fails deserialisation with JsonException.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a ExportFormat as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="exportFormat"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, ExportFormat? exportFormat, JsonSerializerOptions options)
    {
        // Null is written as a JSON null literal; members go through ToJsonValue.
        if (exportFormat != null)
            writer.WriteStringValue(ExportFormatValueConverter.ToJsonValue(exportFormat.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
