using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// TermsDeduction
/// </summary>
public class TermsDeduction : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TermsDeduction" /> class.
    /// </summary>
    /// <param name="label"></param>
    /// <param name="amount">Open numeric string per US-129 §5 — supports percentages, fractional SAR, and large fixed amounts.  &#x60;&gt;&#x3D;2&#x60; becomes percent (e.g. &#x60;&quot;2.5&quot;&#x60; &#x3D; 2.5%); &#x60;&lt;2&#x60; becomes fixed amount.  FE preview parses the same string identically.</param>
    [JsonConstructor]
    public TermsDeduction(string label, string amount)
    {
        Label = label;
        Amount = amount;
    }

    /// <summary>
    /// Gets or Sets Label
    /// </summary>
    [JsonPropertyName("label")]
    public string Label { get; set; }

    /// <summary>
    /// Open numeric string per US-129 §5 — supports percentages, fractional SAR, and large fixed amounts.  &#x60;&gt;&#x3D;2&#x60; becomes percent (e.g. &#x60;&quot;2.5&quot;&#x60; &#x3D; 2.5%); &#x60;&lt;2&#x60; becomes fixed amount.  FE preview parses the same string identically.
    /// </summary>
    /// <value>Open numeric string per US-129 §5 — supports percentages, fractional SAR, and large fixed amounts.  &#x60;&gt;&#x3D;2&#x60; becomes percent (e.g. &#x60;&quot;2.5&quot;&#x60; &#x3D; 2.5%); &#x60;&lt;2&#x60; becomes fixed amount.  FE preview parses the same string identically.</value>
    [JsonPropertyName("amount")]
    public string Amount { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class TermsDeduction {\n");
        sb.Append("  Label: ").Append(Label).Append("\n");
        sb.Append("  Amount: ").Append(Amount).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Amount (string) pattern
        if (Amount != null)
        {
            // The pattern allows an optional minus sign, digits and an optional fractional part,
            // so "2.5", "-40" and "120" pass.
            Regex regexAmount = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (!regexAmount.Match(Amount).Success)
            {
                // Validation yields results instead of throwing; a null Amount is skipped here and
                // is left to the converter's null checks.
                yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }
        }
    }
}
