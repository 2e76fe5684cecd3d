using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="EnforcedSetting" />
/// </summary>
public class EnforcedSettingNullableJsonConverter : JsonConverter<EnforcedSetting?>
{
    /// <summary>
    /// Returns a EnforcedSetting from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override EnforcedSetting? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Only this nullable converter accepts a JSON null; the non-nullable one rejects it.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        // Non-string tokens such as numbers make GetString throw rather than reach the lookup.
        string? rawValue = reader.GetString();
        EnforcedSetting? value = rawValue == null
            ? null
            : EnforcedSettingValueConverter.FromStringOrDefault(rawValue);
        // Unknown text is turned into a JsonException so a bad value fails the whole
        // deserialisation.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a EnforcedSetting as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="enforcedSetting"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, EnforcedSetting? enforcedSetting, JsonSerializerOptions options)
    {
        // Null writes a JSON null literal; any member is written via ToJsonValue.
        if (enforcedSetting != null)
            writer.WriteStringValue(EnforcedSettingValueConverter.ToJsonValue(enforcedSetting.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
