using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A percentage: unsigned by default, optionally bipolar via the &#x60;signed&#x60; flag
/// </summary>
public class FigurePercent : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FigurePercent" /> class.
    /// </summary>
    /// <param name="t"></param>
    /// <param name="value">The percentage in percentage points — a displayed 4.28% is &#x60;4.28&#x60;, never the ratio &#x60;0.0428&#x60;. (required).</param>
    /// <param name="signed">When &#x60;false&#x60; (the default), the value is unsigned and bounded to [0,100]. When &#x60;true&#x60;, the value may exceed [0,100] and be negative. (required).</param>
    [JsonConstructor]
    public FigurePercent(TEnum t, double value, bool signed)
    {
        // Neither the [0,100] bound for unsigned values nor any other range is enforced here.
        T = t;
        Value = value;
        Signed = signed;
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
        if (value.Equals("percent"))
            return TEnum.Percent;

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
        if (value.Equals("percent"))
            return TEnum.Percent;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="TEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string TEnumToJsonValue(TEnum value)
    {
        if (value == TEnum.Percent)
            return "percent";

        // Only reachable with an enum value cast from an undefined number.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets T
    /// </summary>
    [JsonPropertyName("t")]
    public TEnum T { get; set; }

    /// <summary>
    /// The percentage in percentage points — a displayed 4.28% is &#x60;4.28&#x60;, never the ratio &#x60;0.0428&#x60;.
    /// </summary>
    /// <value>The percentage in percentage points — a displayed 4.28% is &#x60;4.28&#x60;, never the ratio &#x60;0.0428&#x60;.</value>
    [JsonPropertyName("value")]
    public double Value { get; set; }

    /// <summary>
    /// When &#x60;false&#x60; (the default), the value is unsigned and bounded to [0,100]. When &#x60;true&#x60;, the value may exceed [0,100] and be negative.
    /// </summary>
    /// <value>When &#x60;false&#x60; (the default), the value is unsigned and bounded to [0,100]. When &#x60;true&#x60;, the value may exceed [0,100] and be negative.</value>
    [JsonPropertyName("signed")]
    public bool Signed { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class FigurePercent {\n");
        sb.Append("  T: ").Append(T).Append("\n");
        sb.Append("  Value: ").Append(Value).Append("\n");
        sb.Append("  Signed: ").Append(Signed).Append("\n");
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
        // No range check: with Signed false, a value such as 150 or -3 still passes validation.
        yield break;
    }

    /// <summary>
    /// An enumeration of TEnum
    /// </summary>
    public enum TEnum
    {
        /// <summary>
        /// Starts at 1, so a default TEnum is not Percent.
        /// </summary>
        Percent = 1
    }
}
