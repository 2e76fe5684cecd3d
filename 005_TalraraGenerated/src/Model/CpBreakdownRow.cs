#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Talrara.Generated.Client;

using Environment = System.Environment;

namespace Talrara.Generated.Model {
    /// <summary>
    /// One row of a fee&#39;s amount breakdown, as parts assembled. Exactly one part is the bare number; the remaining parts are an optional offset (deducted) and several multipliers and divisors. Evaluated left to right: <code>((number − offset) × mult₁ × … ÷ div₁ ÷ …)</code>. Rows flagged &#x60;inFeeBase&#x60; alone make up the fee&#39;s computation base. Each part&#39;s value accepts a number, or a string that&#39;s &#x60;free&#x60;, &#x60;free(n)&#x60; (an operand whose &#x60;n≥1&#x60; leading fees hop for free before you need to pay it), &#x60;base&#x60;, or a formula over the fee&#39;s other breakdown rows by key; free/base only apply as operands.
    /// </summary>
    public class CpBreakdownRow : System.ComponentModel.DataAnnotations.IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="CpBreakdownRow" /> class.
        /// </summary>
        /// <param name="key">key (required).</param>
        /// <param name="label">label (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="inFeeBase">inFeeBase (required).</param>
        [JsonConstructor]
        public CpBreakdownRow(string key, string label, string amount, bool inFeeBase)
        {
            // Amount stays a string, so the integer pattern is checked only by Validate, not here.
            Key = key;
            Label = label;
            Amount = amount;
            // Only rows with this flag set form the fee's computation base.
            InFeeBase = inFeeBase;
        }

        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        /// <value>Gets or Sets Key</value>
        [JsonPropertyName("key")]
        public string Key { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        /// <value>Gets or Sets Label</value>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        /// <value>Gets or Sets Amount</value>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets InFeeBase
        /// </summary>
        /// <value>Gets or Sets InFeeBase</value>
        [JsonPropertyName("inFeeBase")]
        public bool InFeeBase { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpBreakdownRow {\n");
            sb.Append("  Key: ").Append(Key).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  InFeeBase: ").Append(InFeeBase).Append("\n");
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
            // Amount (string) pattern
            if(this.Amount != null)
            {
                // Amount must be an optional minus sign followed by digits only. For example,
                // "-250" and "0" pass, while "2.5", "+3" and "" fail.
                System.Text.RegularExpressions.Regex regexAmount = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // The regex is rebuilt on every Validate call.
                if (!regexAmount.Match(this.Amount).Success)
                {
                    // The message includes the pattern text, because Regex.ToString returns the
                    // pattern.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
                }
            }

            yield break;
        }
    }
}
