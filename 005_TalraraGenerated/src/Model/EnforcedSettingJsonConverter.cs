using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="EnforcedSetting" />
/// </summary>
public class EnforcedSettingJsonConverter : JsonConverter<EnforcedSetting>
{
    /// <summary>
    /// 
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override EnforcedSetting Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // This converter has no null-token branch, so a JSON null fails here or below instead of
        // yielding a value.
        string? rawValue = reader.GetString();
        EnforcedSetting? value = rawValue == null
            ? null
            : EnforcedSettingValueConverter.FromStringOrDefault(rawValue);
        // Unknown text and null both end in JsonException, keeping unknown settings out of the
        // model.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a <see cref="EnforcedSetting" /> as a JSON string value
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="enforcedSetting"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, EnforcedSetting enforcedSetting, JsonSerializerOptions options)
    {
        // The text comes from ToJsonValue, which throws for a member it does not list.
        writer.WriteStringValue(EnforcedSettingValueConverter.ToJsonValue(enforcedSetting).ToString());
    }
}
