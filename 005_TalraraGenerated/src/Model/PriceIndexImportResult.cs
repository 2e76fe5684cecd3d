#pragma warning disable 1591

namespace Talrara.Generated.Model
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    using Talrara.Generated.Client;
    using Talrara.Generated.Model;

    /// <summary>
    /// Server reply to an import: the count of accepted rows, whether it was a dry run, and one
    /// entry per refused row.
    /// </summary>
    public class PriceIndexImportResult : IValidatableObject
    {
        /// <summary>
        /// A container for additional, undeclared properties.
        /// This is a holder for any undeclared properties as specified with
        /// the 'additionalProperties' keyword in the OAS document.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, JsonElement> AdditionalProperties { get; } = new Dictionary<string, JsonElement>();

        /// <summary>
        /// All three values are required; the converter throws before construction if any is
        /// missing or null.
        /// </summary>
        [JsonConstructor]
        public PriceIndexImportResult(int accepted, bool dryRun, List<PriceIndexImportResultRefusedInner> refused)
        {
            Accepted = accepted;
            DryRun = dryRun;
            Refused = refused;
        }

        /// <summary>
        /// Gets or Sets Accepted
        /// </summary>
        [JsonPropertyName("accepted")]
        public int Accepted { get; set; }

        /// <summary>
        /// Gets or Sets DryRun
        /// </summary>
        [JsonPropertyName("dryRun")]
        public bool DryRun { get; set; }

        /// <summary>
        /// Gets or Sets Refused
        /// </summary>
        [JsonPropertyName("refused")]
        public List<PriceIndexImportResultRefusedInner> Refused { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceIndexImportResult {\n");
            sb.Append("  Accepted: ").Append(Accepted).Append("\n");
            sb.Append("  DryRun: ").Append(DryRun).Append("\n");
            sb.Append("  Refused: ").Append(Refused).Append("\n");
            sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append("\n");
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
            // No constraints are declared, so validation always succeeds.
            yield break;
        }
    }
}
