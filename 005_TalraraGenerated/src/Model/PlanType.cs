/*
 * Maps the two PlanType members to and from their lower-case JSON strings and plugs that mapping
 * into System.Text.Json through one converter for PlanType and one for PlanType?.
 */
namespace Talrara.Generated.Model;

using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Defines PlanType
/// </summary>
public enum PlanType
{
    /// <summary>
    /// Enum Individual for value: individual
    /// </summary>
    Individual = 1,

    /// <summary>
    /// Enum Institutional for value: institutional
    /// </summary>
    Institutional = 2
}

/// <summary>
/// Converts <see cref="PlanType"/> to and from the JSON value
/// </summary>
public static class PlanTypeValueConverter
{
    /// <summary>
    /// Matching is ordinal and case-sensitive: "institutional" gives Institutional, while
    /// "Institutional" matches neither branch and throws.
    /// </summary>
    public static PlanType FromString(string value)
    {
        if (value.Equals("individual"))
            return PlanType.Individual;
        if (value.Equals("institutional"))
            return PlanType.Institutional;

        throw new NotImplementedException("Could not convert value to type PlanType: '" + value + "'");
    }

    /// <summary>
    /// Same matching as FromString, but an unmatched string yields null, which the converters below
    /// turn into a JsonException.
    /// </summary>
    public static PlanType? FromStringOrDefault(string value)
    {
        if (value.Equals("individual"))
            return PlanType.Individual;
        if (value.Equals("institutional"))
            return PlanType.Institutional;

        return null;
    }

    /// <summary>
    /// Members start at 1, so default(PlanType), which is 0, or any other undefined value reaches
    /// the throw.
    /// </summary>
    public static string ToJsonValue(PlanType value)
    {
        if (value == PlanType.Individual)
            return "individual";
        if (value == PlanType.Institutional)
            return "institutional";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// A Json converter for type <see cref="PlanType"/>
/// </summary>
public class PlanTypeJsonConverter : JsonConverter<PlanType>
{
    public override PlanType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        string? value = reader.GetString();

        // A JSON null gives a null string, and an unknown string gives null from
        // FromStringOrDefault; both end in a JsonException, since a non-nullable PlanType has no
        // value to return.
        return (value == null ? null : PlanTypeValueConverter.FromStringOrDefault(value)) ?? throw new JsonException();
    }

    public override void Write(Utf8JsonWriter writer, PlanType planType, JsonSerializerOptions options)
    {
        writer.WriteStringValue(PlanTypeValueConverter.ToJsonValue(planType).ToString());
    }
}

/// <summary>
/// A Json converter for type <see cref="PlanType"/>
/// </summary>
public class PlanTypeNullableJsonConverter : JsonConverter<PlanType?>
{
    public override PlanType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Null tokens are handled first here, so a JSON null maps to a null PlanType instead of
        // failing as it does in PlanTypeJsonConverter.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string? value = reader.GetString();

        return (value == null ? null : PlanTypeValueConverter.FromStringOrDefault(value)) ?? throw new JsonException();
    }

    public override void Write(Utf8JsonWriter writer, PlanType? planType, JsonSerializerOptions options)
    {
        if (planType.HasValue)
            writer.WriteStringValue(PlanTypeValueConverter.ToJsonValue(planType.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
