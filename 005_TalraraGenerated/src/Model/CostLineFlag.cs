using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// As emitted on a NEW/EDITED line only. The terse machine fields (§15.3). The full evidence (the \nfrozen benchmark snapshot behind a PRICE_OVERRATIO) is admin-only (§3.8), not in this object.
    /// </summary>
    public class CostLineFlag : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostLineFlag" /> class.
        /// </summary>
        /// <param name="anomalyId">The catalogue key (stable for goldens); the client maps to copy with {{n}} (§1.9).</param>
        /// <param name="kind">kind</param>
        /// <param name="severity">severity</param>
        /// <param name="text">English fallback rendering (diagnostics).</param>
        /// <param name="relatedLineId">The related line id when the flag points at another line (e.g. DUPLICATE_OF).</param>
        /// <param name="relatedLineNo">The related line row number (1-based) for at-a-glance display.</param>
        /// <param name="referencePrice">The snapshot core median (PRICE_OVERRATIO only). Decimal as a string.</param>
        /// <param name="referenceSource">The snapshot provenance chip for the over-ratio flag.</param>
        /// <param name="overRatio">unitPrice ÷ snapshot referencePrice (for the over-ratio presentation).</param>
        [JsonConstructor]
        public CostLineFlag(string anomalyId, CpAnomalyKind kind, CpSeverity severity, string text, string? relatedLineId = default, int? relatedLineNo = default, string? referencePrice = default, string? referenceSource = default, double? overRatio = default)
        {
            // The constructor does no checks. AnomalyId and Text are not tested for null here, and
            // ReferencePrice is tested only when Validate runs.
            AnomalyId = anomalyId;
            Kind = kind;
            Severity = severity;
            Text = text;
            RelatedLineId = relatedLineId;
            RelatedLineNo = relatedLineNo;
            ReferencePrice = referencePrice;
            ReferenceSource = referenceSource;
            OverRatio = overRatio;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public CpAnomalyKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Severity
        /// </summary>
        [JsonPropertyName("severity")]
        public CpSeverity Severity { get; set; }

        /// <summary>
        /// The catalogue key (stable for goldens); the client maps to copy with {{n}} (§1.9).
        /// </summary>
        /// <value>The catalogue key (stable for goldens); the client maps to copy with {{n}} (§1.9).</value>
        [JsonPropertyName("anomalyId")]
        public string AnomalyId { get; set; }

        /// <summary>
        /// English fallback rendering (diagnostics). Not the engine contract — that is AnomalyId + {{n}} (§1.9) — so the bilingual UI/PDF message comes from the catalogue.
        /// </summary>
        /// <value>English fallback rendering (diagnostics). Not the engine contract — that is AnomalyId + {{n}} (§1.9) — so the bilingual UI/PDF message comes from the catalogue.</value>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// The related line id when the flag points at another line (e.g. DUPLICATE_OF).
        /// </summary>
        /// <value>The related line id when the flag points at another line (e.g. DUPLICATE_OF).</value>
        [JsonPropertyName("relatedLineId")]
        public string? RelatedLineId { get; set; }

        /// <summary>
        /// The related line row number (1-based) for at-a-glance display.
        /// </summary>
        /// <value>The related line row number (1-based) for at-a-glance display.</value>
        [JsonPropertyName("relatedLineNo")]
        public int? RelatedLineNo { get; set; }

        /// <summary>
        /// The snapshot core median (PRICE_OVERRATIO only). Decimal as a string.
        /// </summary>
        /// <value>The snapshot core median (PRICE_OVERRATIO only). Decimal as a string.</value>
        [JsonPropertyName("referencePrice")]
        public string? ReferencePrice { get; set; }

        /// <summary>
        /// The snapshot provenance chip for the over-ratio flag (admin/owner sees the snapshot id too).
        /// </summary>
        /// <value>The snapshot provenance chip for the over-ratio flag (admin/owner sees the snapshot id too).</value>
        [JsonPropertyName("referenceSource")]
        public string? ReferenceSource { get; set; }

        /// <summary>
        /// unitPrice ÷ snapshot referencePrice (for the over-ratio presentation).
        /// </summary>
        /// <value>unitPrice ÷ snapshot referencePrice (for the over-ratio presentation).</value>
        [JsonPropertyName("overRatio")]
        public double? OverRatio { get; set; }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every field is written, nulls included, as an empty value after the label. This
            // output is for reading and debugging only and is not the JSON form.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostLineFlag {\n");
            sb.Append("  AnomalyId: ").Append(AnomalyId).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Severity: ").Append(Severity).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  RelatedLineId: ").Append(RelatedLineId).Append("\n");
            sb.Append("  RelatedLineNo: ").Append(RelatedLineNo).Append("\n");
            sb.Append("  ReferencePrice: ").Append(ReferencePrice).Append("\n");
            sb.Append("  ReferenceSource: ").Append(ReferenceSource).Append("\n");
            sb.Append("  OverRatio: ").Append(OverRatio).Append("\n");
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
            // ReferencePrice (string) pattern
            Regex regexReferencePrice = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Only a non-null ReferencePrice is checked; null passes, since the value is optional
            // and set only for PRICE_OVERRATIO.
            if (ReferencePrice != null && !regexReferencePrice.Match(ReferencePrice).Success)
            {
                // The member name is given so that a validation caller can attach the message to
                // the ReferencePrice field. The message includes the pattern text because
                // Regex.ToString returns it.
                yield return new ValidationResult("Invalid value for ReferencePrice, must match a pattern of " + regexReferencePrice, new [] { "ReferencePrice" });
            }

            yield break;
        }
    }
}
