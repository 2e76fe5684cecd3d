using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// MaterialReconciliation
    /// </summary>
    public class MaterialReconciliation : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialReconciliation" /> class.
        /// </summary>
        /// <param name="rows">Per-material reconciliation rows (required).</param>
        /// <param name="threshold">Waste-accrual variance threshold to flag (required).</param>
        /// <param name="asOf">Reconciliation reference timestamp (required).</param>
        [JsonConstructor]
        public MaterialReconciliation(List<MaterialRow> rows, double threshold, DateTimeOffset asOf)
        {
            // Nothing is copied or checked on construction. Rows is stored by reference, and the
            // threshold range is enforced only when Validate runs.
            Rows = rows;
            Threshold = threshold;
            AsOf = asOf;
        }

        /// <summary>
        /// Per-material reconciliation rows
        /// </summary>
        /// <value>Per-material reconciliation rows</value>
        [JsonPropertyName("rows")]
        public List<MaterialRow> Rows { get; set; }

        /// <summary>
        /// Waste-accrual variance threshold to flag
        /// </summary>
        /// <value>Waste-accrual variance threshold to flag</value>
        [JsonPropertyName("threshold")]
        public double Threshold { get; set; }

        /// <summary>
        /// Reconciliation reference timestamp
        /// </summary>
        /// <value>Reconciliation reference timestamp</value>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Rows appears as the list's own ToString, not as its elements. AsOf uses the current
            // culture's date format.
            StringBuilder sb = new StringBuilder();
            sb.Append("class MaterialReconciliation {\n");
            sb.Append("  Rows: ").Append(Rows).Append("\n");
            sb.Append("  Threshold: ").Append(Threshold).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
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
            // Threshold (double) maximum
            if (Threshold > (double)1)
            {
                // The upper bound is inclusive, so 1 passes and 1.0001 fails. NaN fails both
                // comparisons and therefore passes both checks, producing no result.
                yield return new ValidationResult("Invalid value for Threshold, must be a value less than or equal to 1.", new [] { "Threshold" });
            }

            // Threshold (double) minimum
            if (Threshold < (double)0)
            {
                // The lower bound is inclusive, so 0 passes and -0.01 fails. A value outside the
                // range yields exactly one of the two results.
                yield return new ValidationResult("Invalid value for Threshold, must be a value greater than or equal to 0.", new [] { "Threshold" });
            }

            yield break;
        }
    }
}
