using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A count of a non-money quantity with optional qualities
/// </summary>
public class FigureCount : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FigureCount" /> class.
    /// </summary>
    /// <param name="t"></param>
    /// <param name="value">The number of entities being described. For other quantities, use &#x60;Number&#x60; > &#x60;&gt;&#x60;. Must be an exact integer value for this format. (required).</param>
    [JsonConstructor]
    public FigureCount(TEnum t, double value)
    {
        // The constructor takes values as given; the integer rule for Value is not enforced here
        // or in Validate.
        T = t;
        Value = value;
    }

    /// <summary>
    /// Returns a <see cref="TEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    /// <exception cref="NotImplementedException"></exception>
    public static TEnum TEnumFromString(string value)
    {
        // The match is ordinal and case-sensitive, so "Count" or "COUNT" is rejected.
        if (value.Equals("count"))
            return TEnum.Count;

        // Throws on any unknown tag; readers use the OrDefault form instead to turn that into a
        // JSON error.
        throw new NotImplementedException($"Could not convert value to type TEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="TEnum?"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static TEnum? TEnumFromStringOrDefault(string value)
    {
        // Returns null instead of throwing, so the caller decides how an unknown tag fails.
        if (value.Equals("count"))
            return TEnum.Count;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="TEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string TEnumToJsonValue(TEnum value)
    {
        if (value == TEnum.Count)
            return "count";

        // Only reachable with an enum value cast from an undefined number, since Count is the only
        // member.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets T
    /// </summary>
    [JsonPropertyName("t")]
    public TEnum T { get; set; }

    /// <summary>
    /// The number of entities being described. For other quantities, use &#x60;Number&#x60; &gt; &#x60;&gt;&#x60;. Must be an exact integer value for this format.
    /// </summary>
    /// <value>The number of entities being described. For other quantities, use &#x60;Number&#x60; &gt; &#x60;&gt;&#x60;. Must be an exact integer value for this format.</value>
    [JsonPropertyName("value")]
    public double Value { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class FigureCount {\n");
        sb.Append("  T: ").Append(T).Append("\n");
        sb.Append("  Value: ").Append(Value).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No rules are checked, so a fractional Value passes validation despite the documented
        // integer rule.
        yield break;
    }

    /// <summary>
    /// An enumeration of TEnum
    /// </summary>
    public enum TEnum
    {
        /// <summary>
        /// Starts at 1, so a default (zero) TEnum is not Count and fails on writing.
        /// </summary>
        Count = 1
    }
}
