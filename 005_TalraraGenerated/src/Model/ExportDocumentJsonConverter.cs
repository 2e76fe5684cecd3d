using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ExportDocument" />
/// </summary>
public class ExportDocumentJsonConverter : JsonConverter<ExportDocument>
{
    /// <summary>
    /// 
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override ExportDocument Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null has no branch here, so it ends in the JsonException below rather than a
        // value.
        string? rawValue = reader.GetString();
        ExportDocument? value = rawValue == null
            ? null
            : ExportDocumentValueConverter.FromStringOrDefault(rawValue);
        // Unknown document text fails with JsonException, not a default member.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a <see cref="ExportDocument" /> as a JSON string value
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="exportDocument"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, ExportDocument exportDocument, JsonSerializerOptions options)
    {
        // Writing delegates to ToJsonValue, which throws for a member it does not list.
        writer.WriteStringValue(ExportDocumentValueConverter.ToJsonValue(exportDocument).ToString());
    }
}
