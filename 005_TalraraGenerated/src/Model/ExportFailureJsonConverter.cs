using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ExportFailure" />
/// </summary>
public class ExportFailureJsonConverter : JsonConverter<ExportFailure>
{
    /// <summary>
    /// 
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override ExportFailure Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // With no null-token branch, a JSON null ends in the JsonException below.
        string? rawValue = reader.GetString();
        ExportFailure? value = rawValue == null
            ? null
            : ExportFailureValueConverter.FromStringOrDefault(rawValue);
        // Unknown failure text fails deserialisation rather than mapping to a member.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a <see cref="ExportFailure" /> as a JSON string value
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="exportFailure"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, ExportFailure exportFailure, JsonSerializerOptions options)
    {
        // ToJsonValue throws for a member it does not list, so writing fails there.
        writer.WriteStringValue(ExportFailureValueConverter.ToJsonValue(exportFailure).ToString());
    }
}
