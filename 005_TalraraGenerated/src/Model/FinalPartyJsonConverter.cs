#nullable enable annotations
#nullable disable warnings

// Suppress warnings about nullability context, DateTime conversion and oeprator overloading in auto generated code.
#pragma warning disable 8632, 0618, 8603

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A value converter for type <see cref="FinalParty" />
/// </summary>
public static class FinalPartyValueConverter
{
	/// <summary>
	/// Converts the string value to the Enum equivalent <see cref="FinalParty" />
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	/// <exception cref="NotImplementedException"></exception>
	public static FinalParty FromString(string value)
    {
        // Matching is exact and case-sensitive, and only these two values are known to this
        // mapping.
        if (value.Equals("contractor"))
            return FinalParty.Contractor;

        if (value.Equals("consultant"))
            return FinalParty.Consultant;

        // FromStringOrDefault is the variant that returns null instead of throwing.
        throw new NotImplementedException($"Could not convert value to type FinalParty: '{value}'");
    }


    /// <summary>
    ///  Converts the string value to the Nullable Enum equivalent <see cref="FinalParty" />
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
	/// <exception cref="NotImplementedException"></exception>
	public static FinalParty? FromStringOrDefault(string value)
    {
        if (value.Equals("contractor"))
            return FinalParty.Contractor;

        if (value.Equals("consultant"))
            return FinalParty.Consultant;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="FinalParty" /> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
	/// <exception cref="NotImplementedException"></exception>
	public static string ToJsonValue(FinalParty value)
    {
        // These strings must stay the reverse of FromString so that values round-trip.
        if (value == FinalParty.Contractor)
            return "contractor";

        if (value == FinalParty.Consultant)
            return "consultant";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// A Json converter for type <see cref="FinalParty" />
/// </summary>
public class FinalPartyJsonConverter : JsonConverter<FinalParty>
{
	/// <summary>
	/// Deserializes json to <see cref="FinalParty" />
	/// </summary>
	/// <param name="reader"></param>
	/// <param name="typeToConvert"></param>
	/// <param name="options"></param>
	/// <returns></returns>
	/// <exception cref="JsonException"></exception>
	public override FinalParty Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null or an unrecognised string leads to a JsonException below.
        string? value = reader.GetString();
        var enumNullable = value == null ? (FinalParty?)null : FinalPartyValueConverter.FromStringOrDefault(value);
        if (enumNullable.HasValue)
            return enumNullable.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="FinalParty" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="finalParty"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, FinalParty finalParty, JsonSerializerOptions options)
    {
        writer.WriteStringValue(FinalPartyValueConverter.ToJsonValue(finalParty).ToString());
    }
}

/// <summary>
/// A Json converter for type <see cref="FinalParty" />
/// </summary>
public class FinalPartyNullableJsonConverter : JsonConverter<FinalParty?>
{
	/// <summary>
	/// Deserializes json to <see cref="FinalParty" />
	/// </summary>
	/// <param name="reader"></param>
	/// <param name="typeToConvert"></param>
	/// <param name="options"></param>
	/// <returns></returns>
	/// <exception cref="JsonException"></exception>
	public override FinalParty? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null maps to null here, whereas FinalPartyJsonConverter rejects it.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string? value = reader.GetString();
        var enumNullable = value == null ? (FinalParty?)null : FinalPartyValueConverter.FromStringOrDefault(value);
        if (enumNullable.HasValue)
            return enumNullable.Value;

        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="FinalParty" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="finalParty"></param>
    /// <param name="options"></param>
    /// <exception cref="NotImplementedException"></exception>
    public override void Write(Utf8JsonWriter writer, FinalParty? finalParty, JsonSerializerOptions options)
    {
        if (finalParty.HasValue)
            writer.WriteStringValue(FinalPartyValueConverter.ToJsonValue(finalParty.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
