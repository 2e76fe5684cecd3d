#pragma warning disable 1591

namespace Talrara.Generated.Model
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    using Talrara.Generated.Client;
    using Talrara.Generated.Model;

    /// <summary>
    /// Request body for an import; reason and rows are required and dryRun is optional, with unset
    /// kept apart from false.
    /// </summary>
    public class PriceIndexImport : IValidatableObject
    {
        /// <summary>
        /// dryRun defaults to an unset Option, so leaving it out keeps the property out of the
        /// JSON.
        /// </summary>
        [JsonConstructor]
        public PriceIndexImport(string reason, List<PriceIndexRow> rows, Option<bool?> dryRun = default)
        {
            Reason = reason;
            Rows = rows;
            DryRunOption = dryRun;
        }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets Rows
        /// </summary>
        [JsonPropertyName("rows")]
        public List<PriceIndexRow> Rows { get; set; }

        /// <summary>
        /// Used to store the 'dryRun' property with the ability to determine if it was set or not.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> DryRunOption { get; private set; }

        /// <summary>
        /// Gets or Sets DryRun
        /// </summary>
        [JsonPropertyName("dryRun")]
        public bool? DryRun { get { return this.DryRunOption.Value; } set { this.DryRunOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceIndexImport {\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  Rows: ").Append(Rows).Append("\n");
            sb.Append("  DryRun: ").Append(DryRun).Append("\n");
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
            // Reason must be 8 to 500 characters; a null reason is not reported here.
            if (this.Reason != null && this.Reason.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // A reason of 7 characters fails, while one of exactly 8 passes, despite the message
            // saying "greater than 8".
            if (this.Reason != null && this.Reason.Length < 8)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be greater than 8.", new [] { "Reason" });
            }
        }
    }
}
