using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="ExportDocument" />
/// </summary>
public class ExportDocumentNullableJsonConverter : JsonConverter<ExportDocument?>
{
    /// <summary>
    /// Returns a ExportDocument from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override ExportDocument? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null token maps to a null ExportDocument before any text lookup.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        // Non-string tokens make GetString throw, so only string tokens reach the lookup.
        string? rawValue = reader.GetString();
        ExportDocument? value = rawValue == null
            ? null
            : ExportDocumentValueConverter.FromStringOrDefault(rawValue);
        // An unrecognised document text fails deserialisation with JsonException.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a ExportDocument as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="exportDocument"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, ExportDocument? exportDocument, JsonSerializerOptions options)
    {
        // Null is written as a JSON null literal; members go through ToJsonValue.
        if (exportDocument != null)
            writer.WriteStringValue(ExportDocumentValueConverter.ToJsonValue(exportDocument.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
