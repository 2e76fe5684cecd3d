using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ExportFormat" />
/// </summary>
public class ExportFormatJsonConverter : JsonConverter<ExportFormat>
{
    /// <summary>
    /// 
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override ExportFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null has no branch here and ends in the JsonException below.
        string? rawValue = reader.GetString();
        ExportFormat? value = rawValue == null
            ? null
            : ExportFormatValueConverter.FromStringOrDefault(rawValue);
        // Unknown format text fails deserialisation rather than picking a default.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a <see cref="ExportFormat" /> as a JSON string value
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="exportFormat"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, ExportFormat exportFormat, JsonSerializerOptions options)
    {
        // ToJsonValue throws for a member it does not list.
        writer.WriteStringValue(ExportFormatValueConverter.ToJsonValue(exportFormat).ToString());
    }
}
