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
    /// One refused row: its row number and the reason it was turned away, both required.
    /// </summary>
    public class PriceIndexImportResultRefusedInner : IValidatableObject
    {
        [JsonConstructor]
        public PriceIndexImportResultRefusedInner(int row, string reason)
        {
            Row = row;
            Reason = reason;
        }

        /// <summary>
        /// Gets or Sets Row
        /// </summary>
        [JsonPropertyName("row")]
        public int Row { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceIndexImportResultRefusedInner {\n");
            sb.Append("  Row: ").Append(Row).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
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
            // No constraints are declared for row or reason, so validation always succeeds.
            yield break;
        }
    }
}
