using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model;

/// <summary>
/// A money amount in the currency's smallest unit, as a base-10 integer string. Never a JSON number — cannot exceed 2⁵³-1
/// </summary>
public class FigureMoney : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FigureMoney" /> class.
    /// </summary>
    /// <param name="t"></param>
    /// <param name="value">A money amount in the currency&#39;s smallest unit, as a base-10 integer string. Never a JSON number — cannot exceed 2⁵³-1 (required).</param>
    [JsonConstructor]
    public FigureMoney(TEnum t, string value)
    {
        // The string is stored unchecked; the digit pattern is applied only in Validate.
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
        // The match is ordinal and case-sensitive.
        if (value.Equals("money"))
            return TEnum.Money;

        throw new NotImplementedException($"Could not convert value to type TEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="TEnum?"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static TEnum? TEnumFromStringOrDefault(string value)
    {
        // Returns null instead of throwing so the caller chooses the failure.
        if (value.Equals("money"))
            return TEnum.Money;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="TEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string TEnumToJsonValue(TEnum value)
    {
        if (value == TEnum.Money)
            return "money";

        // Only reachable with an enum value cast from an undefined number.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets T
    /// </summary>
    [JsonPropertyName("t")]
    public TEnum T { get; set; }

    /// <summary>
    /// A money amount in the currency&#39;s smallest unit, as a base-10 integer string. Never a JSON number — cannot exceed 2⁵³-1
    /// </summary>
    /// <value>A money amount in the currency&#39;s smallest unit, as a base-10 integer string. Never a JSON number — cannot exceed 2⁵³-1</value>
    [JsonPropertyName("value")]
    public string Value { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class FigureMoney {\n");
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
        // Value (string) pattern
        if (Value != null)
        {
        // Optional leading minus and digits only: "-1250" and "0" pass, while "12.50", "+5", "1e3"
        // and "" fail.
        Regex regexValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexValue.Match(this.Value).Success)
            {
                // The message includes the pattern text, since Regex.ToString returns it.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Value, must match a pattern of " + regexValue, new [] { "Value" });
            }
        }

        // A null Value yields no result here; null is rejected by the converter instead.
        yield break;
    }

    /// <summary>
    /// An enumeration of TEnum
    /// </summary>
    public enum TEnum
    {
        /// <summary>
        /// Starts at 1, so a default TEnum is not Money and fails on writing.
        /// </summary>
        Money = 1
    }
}
