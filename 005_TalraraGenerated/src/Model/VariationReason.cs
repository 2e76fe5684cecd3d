/*
 * Maps the four VariationReason members to and from their hyphenated lowercase JSON strings and
 * connects that mapping to System.Text.Json. The static converter class holds the only string
 * table. Both JSON converters read through FromStringOrDefault and write through ToJsonValue, so
 * renaming a string means changing FromString, FromStringOrDefault and ToJsonValue together. The
 * nullable converter adds JSON null handling in front of the same path.
 */
namespace Talrara.Generated.Model;
using System = global::System;
/// <summary>
/// Members start at 1, so default(VariationReason), which is 0, matches no member and makes
/// ToJsonValue throw.
/// </summary>
public enum VariationReason
{
    SiteIncrease = 1,
    TenderError = 2,
    DesignChange = 3,
    SiteCondition = 4
}
public static class VariationReasonValueConverter
{
    /// <summary>
    /// Matching uses string.Equals, which is ordinal and case-sensitive: "site-increase" maps to
    /// SiteIncrease, but "Site-Increase" falls through to the throw. A null value throws
    /// NullReferenceException on the first comparison.
    /// </summary>
    public static VariationReason FromString(string value)
    {
        if (value.Equals("site-increase"))
            return VariationReason.SiteIncrease;
        if (value.Equals("tender-error"))
            return VariationReason.TenderError;
        if (value.Equals("design-change"))
            return VariationReason.DesignChange;
        if (value.Equals("site-condition"))
            return VariationReason.SiteCondition;
        throw new global::System.NotImplementedException(@"Could not convert value to type VariationReason: '" + value + "'");
    }

    /// <summary>
    /// Uses the same table as FromString, but an unknown string returns null instead of throwing;
    /// the JSON converters rely on this to turn bad input into JsonException.
    /// </summary>
    public static VariationReason? FromStringOrDefault(string value)
    {
        if (value.Equals("site-increase"))
            return VariationReason.SiteIncrease;
        if (value.Equals("tender-error"))
            return VariationReason.TenderError;
        if (value.Equals("design-change"))
            return VariationReason.DesignChange;
        if (value.Equals("site-condition"))
            return VariationReason.SiteCondition;
        return null;
    }

    public static string ToJsonValue(VariationReason value)
    {
        if (value == VariationReason.SiteIncrease)
            return "site-increase";
        if (value == VariationReason.TenderError)
            return "tender-error";
        if (value == VariationReason.DesignChange)
            return "design-change";
        if (value == VariationReason.SiteCondition)
            return "site-condition";
        // Reached for any integer cast to the enum outside 1–4, such as (VariationReason)7.
        throw new global::System.NotImplementedException($"Value could not be handled: '{value}'");
    }
}

public class VariationReasonJsonConverter : global::System.Text.Json.Serialization.JsonConverter<VariationReason>
{
    public override VariationReason Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
    {
        var value = reader.GetString();
        // GetString returns null for a JSON null token and throws for non-string tokens such as a
        // number. A null token and an unrecognised string both leave result null.
        var result = value != null ? VariationReasonValueConverter.FromStringOrDefault(value) : default(VariationReason?);
        if (result == null)
            throw new global::System.Text.Json.JsonException();

        return result.Value;
    }

    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, VariationReason variationReason, global::System.Text.Json.JsonSerializerOptions options)
    {
        writer.WriteStringValue(VariationReasonValueConverter.ToJsonValue(variationReason).ToString());
    }
}

public class VariationReasonNullableJsonConverter : global::System.Text.Json.Serialization.JsonConverter<VariationReason?>
{
    public override VariationReason? Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
    {
        // Only this converter accepts JSON null; the non-nullable converter rejects it with
        // JsonException.
        if (reader.TokenType == global::System.Text.Json.JsonTokenType.Null)
            return default(VariationReason?);

        var value = reader.GetString();
        var result = value != null ? VariationReasonValueConverter.FromStringOrDefault(value) : default(VariationReason?);
        if (result == null)
            throw new global::System.Text.Json.JsonException();

        return result.Value;
    }

    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, VariationReason? variationReason, global::System.Text.Json.JsonSerializerOptions options)
    {
        if (variationReason == null)
            writer.WriteNullValue();
        else
            writer.WriteStringValue(VariationReasonValueConverter.ToJsonValue(variationReason.Value).ToString());
    }
}
