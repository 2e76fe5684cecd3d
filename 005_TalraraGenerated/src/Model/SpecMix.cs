/*
 * Holds a JSON object tagged "kind": "mix" with a list of decimals, "parts". Static helpers map
 * the tag text to and from KindEnum.
 */
namespace Talrara.Generated.Model;
using SystemEnum = System.Enum;

#nullable enable

public class SpecMix : System.ComponentModel.DataAnnotations.IValidatableObject
{
    [System.Text.Json.Serialization.JsonConstructor]
    public SpecMix(KindEnum kind, System.Collections.Generic.List<decimal> parts)
    {
        Kind = kind;
        Parts = parts;
    }

    public static KindEnum KindEnumFromString(string value)
    {
        // Only the exact, case-sensitive "mix" matches, and anything else throws.
        if (value.Equals("mix"))
            return KindEnum.Mix;

        throw new System.NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // This is the non-throwing form, returning null for unknown text.
        if (value.Equals("mix"))
            return KindEnum.Mix;

        return null;
    }

    public static string KindEnumToJsonValue(KindEnum value)
    {
        // A value other than Mix, such as (KindEnum)0, throws.
        if (value == KindEnum.Mix)
            return "mix";

        throw new System.NotImplementedException($"Value could not be handled: '{value}'");
    }

    public enum KindEnum
    {
        Mix = 1,
    }

    [System.Text.Json.Serialization.JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("parts")]
    public System.Collections.Generic.List<decimal> Parts { get; set; }

    /// <summary>Returns the string presentation of the object</summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class SpecMix {\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        // Appending a List uses its ToString, which gives the type name rather than the numbers.
        sb.Append("  Parts: ").Append(Parts).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No validation results are returned.
        yield break;
    }
}
