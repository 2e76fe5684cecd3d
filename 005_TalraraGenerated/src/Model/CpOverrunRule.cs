using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;
	
namespace Talrara.Generated.Model;

/// <summary>
/// Defines CpOverrunRule
/// </summary>
public enum CpOverrunRule
{
    /// <summary>
    /// Enum CpOverrunRuleOwnerPays for value: owner-pays
    /// </summary>
    CpOverrunRuleOwnerPays = 1,
    /// <summary>
    /// Enum CpOverrunRuleEngineerAbsorbs for value: engineer-absorbs
    /// </summary>
    CpOverrunRuleEngineerAbsorbs = 2,
    /// <summary>
    /// Enum CpOverrunRuleShared for value: shared
    /// </summary>
    CpOverrunRuleShared = 3
}

/// <summary>
/// Converts <see cref="CpOverrunRule"/> to and from the JSON value
/// </summary>
public static class CpOverrunRuleValueConverter
{
    /// <summary>
    /// Converts the <see cref="string"/> to the enum value
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="CpOverrunRule"/></returns>
    public static CpOverrunRule FromString(string value)
    {
        // String matching is ordinal and case-sensitive, so "Shared" does not match.
        if (value.Equals("owner-pays"))
            return CpOverrunRule.CpOverrunRuleOwnerPays;
        if (value.Equals("engineer-absorbs"))
            return CpOverrunRule.CpOverrunRuleEngineerAbsorbs;
        if (value.Equals("shared"))
            return CpOverrunRule.CpOverrunRuleShared;
        // Unknown text throws here; FromStringOrDefault returns null for it.
        throw new NotImplementedException($"Could not convert value to type CpOverrunRule: '{value}'");
    }

    /// <summary>
    /// Converts the <see cref="string"/> to the enum value or null
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="CpOverrunRule"/></returns>
    public static CpOverrunRule? FromStringOrDefault(string value)
    {
        // A null value throws on the Equals call rather than returning null.
        if (value.Equals("owner-pays"))
            return CpOverrunRule.CpOverrunRuleOwnerPays;
        if (value.Equals("engineer-absorbs"))
            return CpOverrunRule.CpOverrunRuleEngineerAbsorbs;
        if (value.Equals("shared"))
            return CpOverrunRule.CpOverrunRuleShared;
        return null;
    }

    /// <summary>
    /// Converts the enum value to the Json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="string"/></returns>
    public static string ToJsonValue(CpOverrunRule value)
    {
        if (value == CpOverrunRule.CpOverrunRuleOwnerPays)
            return "owner-pays";
        if (value == CpOverrunRule.CpOverrunRuleEngineerAbsorbs)
            return "engineer-absorbs";
        if (value == CpOverrunRule.CpOverrunRuleShared)
            return "shared";
        // Only reached for a number cast to the enum that has no named member, such as 0.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// A Json converter for type <see cref="CpOverrunRule"/>
/// </summary>
public class CpOverrunRuleJsonConverter : JsonConverter<CpOverrunRule>
{
    /// <summary>
    /// Returns a CpOverrunRule from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override CpOverrunRule Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // GetString throws if the token is neither a string nor null.
        string? value = reader.GetString();


        // A JSON null or an unknown string both end in a JsonException, since this type cannot
        // hold null.
        CpOverrunRule? result = value == null 
            ? null
                 : CpOverrunRuleValueConverter.FromStringOrDefault(value);

        if (result == null)
           throw new JsonException();
         
        return (CpOverrunRule)result!;
    }

    /// <summary>
    /// Serializes a CpOverrunRule
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpOverrunRule"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, CpOverrunRule cpOverrunRule, JsonSerializerOptions options)
    {
        writer.WriteStringValue(CpOverrunRuleValueConverter.ToJsonValue(cpOverrunRule).ToString());
    }
}

/// <summary>
/// A Json converter for type <see cref="CpOverrunRule"/>
/// </summary>
public class CpOverrunRuleNullableJsonConverter : JsonConverter<CpOverrunRule?>
{
    /// <summary>
    /// Returns a CpOverrunRule from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override CpOverrunRule? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null gives a null rule; an unknown string still throws.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string? value = reader.GetString();

        CpOverrunRule? result = value == null 
            ? null
            : CpOverrunRuleValueConverter.FromStringOrDefault(value);

        if (result == null)
           throw new JsonException();
         
        return result!;
    }

    /// <summary>
    /// Serializes a CpOverrunRule
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpOverrunRule"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, CpOverrunRule? cpOverrunRule, JsonSerializerOptions options)
    {
        // A null rule is written as an explicit JSON null.
        if (cpOverrunRule == null)
            writer.WriteNullValue();
        else
            writer.WriteStringValue(CpOverrunRuleValueConverter.ToJsonValue(cpOverrunRule.Value).ToString());
    }
}
