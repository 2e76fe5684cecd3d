#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model {
    /// <summary>
    /// IpcRulesDraft
    /// </summary>
    public class IpcRulesDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcRulesDraft" /> class.
        /// </summary>
        /// <param name="retentionPct">retentionPct (required).</param>
        /// <param name="advanceRecoveryPct">advanceRecoveryPct (required).</param>
        /// <param name="taxPct">taxPct (required).</param>
        /// <param name="advance">Decimal string, may be negative. (required).</param>
        [JsonConstructor]
        public IpcRulesDraft(double retentionPct, double advanceRecoveryPct, double taxPct, string advance) {
            // Unlike IpcRules, this type has no advancePaid or deductions, only the four required
            // fields.
            RetentionPct = retentionPct;
            AdvanceRecoveryPct = advanceRecoveryPct;
            TaxPct = taxPct;
            Advance = advance;
        }

        /// <summary>
        /// Gets or Sets RetentionPct
        /// </summary>
        [JsonPropertyName("retentionPct")]
        public double RetentionPct { get; set; }

        /// <summary>
        /// Gets or Sets AdvanceRecoveryPct
        /// </summary>
        [JsonPropertyName("advanceRecoveryPct")]
        public double AdvanceRecoveryPct { get; set; }

        /// <summary>
        /// Gets or Sets TaxPct
        /// </summary>
        [JsonPropertyName("taxPct")]
        public double TaxPct { get; set; }

        /// <summary>
        /// Decimal string, may be negative.
        /// </summary>
        /// <value>Decimal string, may be negative.</value>
        [JsonPropertyName("advance")]
        public string Advance { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class IpcRulesDraft {\n");
            sb.Append("  RetentionPct: ").Append(RetentionPct).Append("\n");
            sb.Append("  AdvanceRecoveryPct: ").Append(AdvanceRecoveryPct).Append("\n");
            sb.Append("  TaxPct: ").Append(TaxPct).Append("\n");
            sb.Append("  Advance: ").Append(Advance).Append("\n");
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
            // Advance (string) maxLength
            if (Advance != null && Advance.Length > 16)
            {
                // This limit of 16 characters allows a minus sign plus 15 digits. The pattern
                // below enforces 15 digits, so it is the stricter check.
                yield return new ValidationResult("Invalid value for Advance, length must be less than 16.", new [] { "Advance" });
            }

            // Advance (string) pattern
            Regex regexAdvance = new Regex("^-?\\d{1,15}$", RegexOptions.CultureInvariant);
            if (Advance != null && false == regexAdvance.Match(Advance).Success)
            {
                yield return new ValidationResult("Invalid value for Advance, must match a pattern of " + regexAdvance, new [] { "Advance" });
            }

            yield break;
        }
    }
}
