using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// An explicit no-quality result, for example a stated &#x60;null&#x60; — distinct from an absent figure
/// </summary>
public class FigureNone : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FigureNone" /> class.
    /// </summary>
    /// <param name="t"></param>
    /// <param name="value">An explicit no-quality result, for example a stated &#x60;null&#x60; — distinct from an absent figure (required).</param>
    [JsonConstructor]
    public FigureNone(TEnum t, string value)
    {
        // No check is made on the contents of Value.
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
        if (value.Equals("none"))
            return TEnum.None;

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
        if (value.Equals("none"))
            return TEnum.None;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="TEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string TEnumToJsonValue(TEnum value)
    {
        if (value == TEnum.None)
            return "none";

        // Only reachable with an enum value cast from an undefined number.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets T
    /// </summary>
    [JsonPropertyName("t")]
    public TEnum T { get; set; }

    /// <summary>
    /// An explicit no-quality result, for example a stated &#x60;null&#x60; — distinct from an absent figure
    /// </summary>
    /// <value>An explicit no-quality result, for example a stated &#x60;null&#x60; — distinct from an absent figure</value>
    [JsonPropertyName("value")]
    public string Value { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class FigureNone {\n");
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
        // No rules are checked; any non-null string is accepted as Value.
        yield break;
    }

    /// <summary>
    /// An enumeration of TEnum
    /// </summary>
    public enum TEnum
    {
        /// <summary>
        /// Starts at 1, so a default TEnum is not None and fails on writing.
        /// </summary>
        None = 1
    }
}
