using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="EmptyReason" />
/// </summary>
public class EmptyReasonNullableJsonConverter : JsonConverter<EmptyReason?>
{
    /// <summary>
    /// Returns a EmptyReason from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override EmptyReason? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null token becomes a null EmptyReason here, so the string lookup below only ever
        // sees real text.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        // GetString returns null only for a null token, which was already handled above; other
        // non-string tokens make the reader throw.
        string? rawValue = reader.GetString();
        EmptyReason? value = rawValue == null
            ? null
            : EmptyReasonValueConverter.FromStringOrDefault(rawValue);
        // An unrecognised string gives null from FromStringOrDefault and ends in a JsonException
        // rather than a default member.
        if (value != null)
            return value.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Writes a EmptyReason as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="emptyReason"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, EmptyReason? emptyReason, JsonSerializerOptions options)
    {
        // A null value is written as a JSON null literal, so a read-then-write round trip keeps
        // it.
        if (emptyReason != null)
            writer.WriteStringValue(EmptyReasonValueConverter.ToJsonValue(emptyReason.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
