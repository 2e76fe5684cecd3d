/*
 * Maps the seven BreachKind members to and from their kebab-case JSON strings and plugs that
 * mapping into System.Text.Json. BreachKindValueConverter holds the only string table. Both
 * JsonConverter classes call FromStringOrDefault when reading and ToJsonValue when writing, so
 * adding a member means adding it to all three of its methods. The plain converter rejects
 * anything unknown, while the nullable one also passes JSON null through in both directions.
 */
namespace Talrara.Generated.Model;

using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

/// <summary>
/// Defines BreachKind
/// </summary>
public enum BreachKind
{
    /// <summary>
    /// Enum QuantityOverEffective for value: quantity-over-effective
    /// </summary>
    QuantityOverEffective = 1,

    /// <summary>
    /// Enum MarkupOverCap for value: markup-over-cap
    /// </summary>
    MarkupOverCap = 2,

    /// <summary>
    /// Enum InternalOverSupply for value: internal-over-supply
    /// </summary>
    InternalOverSupply = 3,

    /// <summary>
    /// Enum WcOverExposure for value: wc-over-exposure
    /// </summary>
    WcOverExposure = 4,

    /// <summary>
    /// Enum RollupOverParent for value: rollup-over-parent
    /// </summary>
    RollupOverParent = 5,

    /// <summary>
    /// Enum SeatsOverLicence for value: seats-over-licence
    /// </summary>
    SeatsOverLicence = 6,

    /// <summary>
    /// Enum StorageOverPlan for value: storage-over-plan
    /// </summary>
    StorageOverPlan = 7
}

public static class BreachKindValueConverter
{
    /// <summary>
    /// Compares with string.Equals, which is ordinal and case-sensitive, so "Markup-Over-Cap"
    /// matches nothing and reaches the throw. A null value throws NullReferenceException at the
    /// first comparison.
    /// </summary>
    public static BreachKind FromString(string value)
    {
        if (value.Equals("quantity-over-effective"))
            return BreachKind.QuantityOverEffective;

        if (value.Equals("markup-over-cap"))
            return BreachKind.MarkupOverCap;

        if (value.Equals("internal-over-supply"))
            return BreachKind.InternalOverSupply;

        if (value.Equals("wc-over-exposure"))
            return BreachKind.WcOverExposure;

        if (value.Equals("rollup-over-parent"))
            return BreachKind.RollupOverParent;

        if (value.Equals("seats-over-licence"))
            return BreachKind.SeatsOverLicence;

        if (value.Equals("storage-over-plan"))
            return BreachKind.StorageOverPlan;

        throw new NotImplementedException("Could not convert value to type BreachKind: '" + value + "'");
    }

    /// <summary>
    /// Uses the same table as FromString, but an unmatched string returns null instead of throwing,
    /// which lets the JSON readers turn a miss into JsonException.
    /// </summary>
    public static BreachKind? FromStringOrDefault(string value)
    {
        if (value.Equals("quantity-over-effective"))
            return BreachKind.QuantityOverEffective;

        if (value.Equals("markup-over-cap"))
            return BreachKind.MarkupOverCap;

        if (value.Equals("internal-over-supply"))
            return BreachKind.InternalOverSupply;

        if (value.Equals("wc-over-exposure"))
            return BreachKind.WcOverExposure;

        if (value.Equals("rollup-over-parent"))
            return BreachKind.RollupOverParent;

        if (value.Equals("seats-over-licence"))
            return BreachKind.SeatsOverLicence;

        if (value.Equals("storage-over-plan"))
            return BreachKind.StorageOverPlan;

        return null;
    }

    /// <summary>
    /// The members start at 1, so default(BreachKind), which is 0, or any cast number outside 1 to
    /// 7, falls through every test to the NotImplementedException at the end.
    /// </summary>
    public static string ToJsonValue(BreachKind value)
    {
        if (value == BreachKind.QuantityOverEffective)
            return "quantity-over-effective";

        if (value == BreachKind.MarkupOverCap)
            return "markup-over-cap";

        if (value == BreachKind.InternalOverSupply)
            return "internal-over-supply";

        if (value == BreachKind.WcOverExposure)
            return "wc-over-exposure";

        if (value == BreachKind.RollupOverParent)
            return "rollup-over-parent";

        if (value == BreachKind.SeatsOverLicence)
            return "seats-over-licence";

        if (value == BreachKind.StorageOverPlan)
            return "storage-over-plan";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

public class BreachKindJsonConverter : JsonConverter<BreachKind>
{
    public override BreachKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var value = reader.GetString();
        // GetString yields null for a JSON null token. Mapping it to the empty string keeps Equals
        // from being called on null, and since no entry is empty the result is JsonException.
        // GetString itself throws if the token is a number or another non-string.
        if (BreachKindValueConverter.FromStringOrDefault(value ?? "") is BreachKind result)
        {
            return result;
        }
        else
        {
            throw new JsonException();
        }
    }

    public override void Write(Utf8JsonWriter writer, BreachKind breachKind, JsonSerializerOptions options)
    {
        writer.WriteStringValue(BreachKindValueConverter.ToJsonValue(breachKind).ToString());
    }
}

public class BreachKindNullableJsonConverter : JsonConverter<BreachKind?>
{
    public override BreachKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null becomes a null BreachKind? here, so only this converter accepts null;
        // BreachKindJsonConverter would throw JsonException for the same input.
        if (reader.TokenType == JsonTokenType.Null) return null;
        var value = reader.GetString();
        if (BreachKindValueConverter.FromStringOrDefault(value ?? "") is BreachKind result)
        {
            return result;
        }
        else
        {
            throw new JsonException();
        }
    }

    public override void Write(Utf8JsonWriter writer, BreachKind? breachKind, JsonSerializerOptions options)
    {
        // Writes JSON null rather than omitting the value, so a null written here reads back as
        // null through Read above.
        if (breachKind is null)
        {
            writer.WriteNullValue();
            return ;
        }

        writer.WriteStringValue(BreachKindValueConverter.ToJsonValue(breachKind.Value).ToString());
    }
}
