using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Way A declared-proposal row (§5.5)
    /// </summary>
    public class ConsumptionRate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsumptionRate" /> class.
        /// </summary>
        [JsonConstructor]
        public ConsumptionRate(string materialKey, string label, string perUnit, string materialUnit, string rate, string sourceRef, bool verified, CpRateOrigin origin, bool editable, string? id = default, string? boqLineId = default, string? itemCode = default)
        {
            // Strings are stored without null checks; missing required values only surface when
            // writing or through the converter.
            MaterialKey = materialKey;
            Label = label;
            PerUnit = perUnit;
            MaterialUnit = materialUnit;
            Rate = rate;
            SourceRef = sourceRef;
            Verified = verified;
            Origin = origin;
            Editable = editable;
            Id = id;
            BoqLineId = boqLineId;
            ItemCode = itemCode;
        }

        /// <summary>
        /// Gets or Sets Origin
        /// </summary>
        [JsonPropertyName("origin")]
        public CpRateOrigin Origin { get; set; }

        /// <summary>
        /// Gets or Sets MaterialKey
        /// </summary>
        [JsonPropertyName("materialKey")]
        public string MaterialKey { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets PerUnit
        /// </summary>
        [JsonPropertyName("perUnit")]
        public string PerUnit { get; set; }

        /// <summary>
        /// Gets or Sets MaterialUnit
        /// </summary>
        [JsonPropertyName("materialUnit")]
        public string MaterialUnit { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Gets or Sets SourceRef
        /// </summary>
        [JsonPropertyName("sourceRef")]
        public string SourceRef { get; set; }

        /// <summary>
        /// Gets or Sets Verified
        /// </summary>
        [JsonPropertyName("verified")]
        public bool Verified { get; set; }

        /// <summary>
        /// Gets or Sets Editable
        /// </summary>
        [JsonPropertyName("editable")]
        public bool Editable { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        /// <summary>
        /// Gets or Sets BoqLineId
        /// </summary>
        [JsonPropertyName("boqLineId")]
        public string? BoqLineId { get; set; }

        /// <summary>
        /// Gets or Sets ItemCode
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string? ItemCode { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ConsumptionRate {\n");
            sb.Append("  MaterialKey: ").Append(MaterialKey).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  PerUnit: ").Append(PerUnit).Append("\n");
            sb.Append("  MaterialUnit: ").Append(MaterialUnit).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  SourceRef: ").Append(SourceRef).Append("\n");
            sb.Append("  Verified: ").Append(Verified).Append("\n");
            sb.Append("  Origin: ").Append(Origin).Append("\n");
            sb.Append("  Editable: ").Append(Editable).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  BoqLineId: ").Append(BoqLineId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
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
            // Rate is carried as a decimal string, not a number, so its form is checked by pattern
            // here.
            if (this.Rate != null)
            {
                // Accepts an optional leading minus and digits with an optional fraction, e.g.
                // "12", "-0.5", "3.125"; rejects "1.", ".5", "+1" and exponents like "1e3".
                Regex RateRegex = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!RateRegex.Match(this.Rate).Success)
                {
                    // The message includes the pattern text because Regex.ToString returns it.
                    yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + RateRegex, [ "Rate" ]);
                }
            }

        }
    }
}
