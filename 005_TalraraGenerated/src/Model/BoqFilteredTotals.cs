/*
 * Holds a line count and four amounts carried as strings of whole numbers. Neither the constructor
 * nor the setters check anything; Validate is the only place the rules live, requiring a
 * non-negative count and, for each amount that is not null, an optional minus sign followed by
 * digits. It yields one result per failing property, so a caller sees every failure at once.
 */
namespace Talrara.Generated.Model
{
    using System.Text.Json.Serialization;
    /// <summary>
    /// 
    /// </summary>
    public class BoqFilteredTotals : System.ComponentModel.DataAnnotations.IValidatableObject
    {
/// <summary>
/// Initializes a new instance of the <see cref="BoqFilteredTotals" /> class.
/// </summary>
/// <param name="lines">lines</param>
/// <param name="contractValue">contractValue</param>
/// <param name="variationValue">variationValue</param>
/// <param name="effectiveValue">effectiveValue</param>
/// <param name="executedValue">executedValue</param>
        [JsonConstructor]
        public BoqFilteredTotals(int lines, string contractValue, string variationValue, string effectiveValue, string executedValue)
        {
            // Values are stored as given; a negative count or non-numeric amount is reported only
            // by Validate.
            Lines = lines;
            ContractValue = contractValue;
            VariationValue = variationValue;
            EffectiveValue = effectiveValue;
            ExecutedValue = executedValue;
        }

/// <summary>
/// Gets or Sets Lines
/// </summary>
        [JsonPropertyName("lines")]
        public int Lines { get; set; }

/// <summary>
/// Gets or Sets ContractValue
/// </summary>
        [JsonPropertyName("contractValue")]
        public string ContractValue { get; set; }

/// <summary>
/// Gets or Sets VariationValue
/// </summary>
        [JsonPropertyName("variationValue")]
        public string VariationValue { get; set; }

/// <summary>
/// Gets or Sets EffectiveValue
/// </summary>
        [JsonPropertyName("effectiveValue")]
        public string EffectiveValue { get; set; }

/// <summary>
/// Gets or Sets ExecutedValue
/// </summary>
        [JsonPropertyName("executedValue")]
        public string ExecutedValue { get; set; }

/// <summary>
/// Returns the string presentation of the object
/// </summary>
/// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null string appends as empty text, so a null amount shows as "ContractValue: "
            // with nothing after it.
            var sb = new System.Text.StringBuilder();
            sb.Append("class BoqFilteredTotals {\n");
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  ContractValue: ").Append(ContractValue).Append("\n");
            sb.Append("  VariationValue: ").Append(VariationValue).Append("\n");
            sb.Append("  EffectiveValue: ").Append(EffectiveValue).Append("\n");
            sb.Append("  ExecutedValue: ").Append(ExecutedValue).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

/// <summary>
/// To validate all properties of the instance
/// </summary>
/// <param name="validationContext">Validation context</param>
/// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Zero lines is valid; only a negative count, such as -1, yields a result naming
            // Lines.
            if (Lines < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Lines, must be a value greater than or equal to 0.", new [] { "Lines" });
            }
            // ContractValue (string) pattern
            if (ContractValue != null)
            {
            // Anchored at both ends: "-1200" and "0" pass, while "12.50", "+5", "1 000" and the
            // empty string fail, because after an optional leading minus every character must be a
            // digit and at least one digit is needed.
            System.Text.RegularExpressions.Regex regexContractValue = new System.Text.RegularExpressions.Regex("^-?\\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // This pattern check runs only for a non-null amount, so Validate accepts a null
                // amount.
                if (!regexContractValue.Match(this.ContractValue).Success)
                {
                    // Regex.ToString returns the pattern, so the message ends with ^-?\d+$.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, new [] { "ContractValue" });
                }
            }

            // VariationValue (string) pattern
            if (VariationValue != null)
            {
            // Same rule as ContractValue; the pattern puts no limit on digit count, so a value too
            // long for any integer type still passes.
            System.Text.RegularExpressions.Regex regexVariationValue = new System.Text.RegularExpressions.Regex("^-?\\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexVariationValue.Match(this.VariationValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for VariationValue, must match a pattern of " + regexVariationValue, new [] { "VariationValue" });
                }
            }

            // EffectiveValue (string) pattern
            if (EffectiveValue != null)
            {
            // Same pattern again; each failing amount adds its own result and does not stop the
            // remaining checks.
            System.Text.RegularExpressions.Regex regexEffectiveValue = new System.Text.RegularExpressions.Regex("^-?\\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexEffectiveValue.Match(this.EffectiveValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EffectiveValue, must match a pattern of " + regexEffectiveValue, new [] { "EffectiveValue" });
                }
            }

            // ExecutedValue (string) pattern
            if (ExecutedValue != null)
            {
            // Last of the four amount checks, with the same rule and its own result on failure.
            System.Text.RegularExpressions.Regex regexExecutedValue = new System.Text.RegularExpressions.Regex("^-?\\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexExecutedValue.Match(this.ExecutedValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ExecutedValue, must match a pattern of " + regexExecutedValue, new [] { "ExecutedValue" });
                }
            }
        }
    }
}
