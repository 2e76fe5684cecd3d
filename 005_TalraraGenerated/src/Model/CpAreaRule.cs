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
    /// A floor-area rule: a labelled size band with a multiplier factor and no fixed amount.
    /// </summary>
    public class CpAreaRule : System.ComponentModel.DataAnnotations.IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="CpAreaRule" /> class.
        /// </summary>
        /// <param name="label">label (required).</param>
        /// <param name="factor">factor (required).</param>
        [JsonConstructor]
        public CpAreaRule(string label, double factor)
        {
            // The factor's range is not enforced here. It is checked only through Validate.
            Label = label;
            // For example, a factor of 0.75 is valid, while 1.2 or -0.1 are reported by Validate.
            Factor = factor;
        }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        /// <value>Gets or Sets Label</value>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Factor
        /// </summary>
        /// <value>Gets or Sets Factor</value>
        [JsonPropertyName("factor")]
        public double Factor { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpAreaRule {\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Factor: ").Append(Factor).Append("\n");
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
            // Label (string) maxLength
            if(this.Label != null && this.Label.Length > 120)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Label, length must be less than 120.", new [] { "Label" });
            }

            // Factor (double) maximum
            if(this.Factor > (double)1)
            {
                // Both bounds run independently, but a single value can break at most one of them.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Factor, must be a value less than or equal to 1.", new [] { "Factor" });
            }

            // Factor (double) minimum
            if(this.Factor < (double)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Factor, must be a value greater than or equal to 0.", new [] { "Factor" });
            }

            yield break;
        }
    }
}
