#nullable enable annotations
#nullable disable warnings

// Suppress warnings about nullability context, DateTime conversion and oeprator overloading in auto generated code.
#pragma warning disable 8632, 0618, 8603

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A value converter for type <see cref="FinalNextStep" />
/// </summary>
public static class FinalNextStepValueConverter
{
	/// <summary>
	/// Converts the string value to the Enum equivalent <see cref="FinalNextStep" />
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	/// <exception cref="NotImplementedException"></exception>
	public static FinalNextStep FromString(string value)
    {
        // The comparison is ordinal and case-sensitive, so "Prepare" does not match. A null value
        // throws a NullReferenceException instead of reaching the mapping.
        if (value.Equals("prepare"))
            return FinalNextStep.Prepare;

        if (value.Equals("agree"))
            return FinalNextStep.Agree;

        if (value.Equals("certify"))
            return FinalNextStep.Certify;

        if (value.Equals("release-handover"))
            return FinalNextStep.ReleaseHandover;

        if (value.Equals("release-dlp"))
            return FinalNextStep.ReleaseDlp;

        if (value.Equals("none"))
            return FinalNextStep.None;

        // This is the strict variant. FromStringOrDefault gives the same mapping but returns null
        // for unknown values instead of throwing.
        throw new NotImplementedException($"Could not convert value to type FinalNextStep: '{value}'");
    }


    /// <summary>
    ///  Converts the string value to the Nullable Enum equivalent <see cref="FinalNextStep" />
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
	/// <exception cref="NotImplementedException"></exception>
	public static FinalNextStep? FromStringOrDefault(string value)
    {
        if (value.Equals("prepare"))
            return FinalNextStep.Prepare;

        if (value.Equals("agree"))
            return FinalNextStep.Agree;

        if (value.Equals("certify"))
            return FinalNextStep.Certify;

        if (value.Equals("release-handover"))
            return FinalNextStep.ReleaseHandover;

        if (value.Equals("release-dlp"))
            return FinalNextStep.ReleaseDlp;

        if (value.Equals("none"))
            return FinalNextStep.None;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="FinalNextStep" /> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
	/// <exception cref="NotImplementedException"></exception>
	public static string ToJsonValue(FinalNextStep value)
    {
        // These strings must stay the exact reverse of FromString so that a written value reads
        // back to the same member.
        if (value == FinalNextStep.Prepare)
            return "prepare";

        if (value == FinalNextStep.Agree)
            return "agree";

        if (value == FinalNextStep.Certify)
            return "certify";

        if (value == FinalNextStep.ReleaseHandover)
            return "release-handover";

        if (value == FinalNextStep.ReleaseDlp)
            return "release-dlp";

        if (value == FinalNextStep.None)
            return "none";

        // This is reached only by values cast from an integer that match no named member.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// A Json converter for type <see cref="FinalNextStep" />
/// </summary>
public class FinalNextStepJsonConverter : JsonConverter<FinalNextStep>
{
	/// <summary>
	/// Deserializes json to <see cref="FinalNextStep" />
	/// </summary>
	/// <param name="reader"></param>
	/// <param name="typeToConvert"></param>
	/// <param name="options"></param>
	/// <returns></returns>
	/// <exception cref="JsonException"></exception>
	public override FinalNextStep Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A non-string token makes GetString throw an InvalidOperationException rather than a
        // JsonException.
        string? value = reader.GetString();
        var enumNullable = value == null ? (FinalNextStep?)null : FinalNextStepValueConverter.FromStringOrDefault(value);
        if (enumNullable.HasValue)
            return enumNullable.Value;

        // A null or unknown string ends here, so this non-nullable converter rejects a JSON null.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="FinalNextStep" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="finalNextStep"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, FinalNextStep finalNextStep, JsonSerializerOptions options)
    {
        writer.WriteStringValue(FinalNextStepValueConverter.ToJsonValue(finalNextStep).ToString());
    }
}

/// <summary>
/// A Json converter for type <see cref="FinalNextStep" />
/// </summary>
public class FinalNextStepNullableJsonConverter : JsonConverter<FinalNextStep?>
{
	/// <summary>
	/// Deserializes json to <see cref="FinalNextStep" />
	/// </summary>
	/// <param name="reader"></param>
	/// <param name="typeToConvert"></param>
	/// <param name="options"></param>
	/// <returns></returns>
	/// <exception cref="JsonException"></exception>
	public override FinalNextStep? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Null is handled before GetString, so here a JSON null gives a null result instead of an
        // error.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string? value = reader.GetString();
        var enumNullable = value == null ? (FinalNextStep?)null : FinalNextStepValueConverter.FromStringOrDefault(value);
        if (enumNullable.HasValue)
            return enumNullable.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="FinalNextStep" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="finalNextStep"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, FinalNextStep? finalNextStep, JsonSerializerOptions options)
    {
        if (finalNextStep.HasValue)
            writer.WriteStringValue(FinalNextStepValueConverter.ToJsonValue(finalNextStep.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
