namespace Talrara.Generated.Model
{
    /// <summary>
    /// Anomaly detection event
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OpenApiGenerator", "1.0.0.0")]
    public class CpAnomaly : global::System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpAnomaly" /> class.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="kind"></param>
        /// <param name="severity"></param>
        /// <param name="text"></param>
        /// <param name="photos"></param>
        /// <param name="detectedAt"></param>
        /// <param name="note"></param>
        /// <param name="lineId"></param>
        /// <param name="lineNo"></param>
        /// <param name="relatedLineId"></param>
        /// <param name="relatedLineNo"></param>
        /// <param name="referencePrice"></param>
        /// <param name="referenceSource"></param>
        /// <param name="unitPrice"></param>
        /// <param name="overRatio"></param>
        /// <param name="materialKey"></param>
        /// <param name="varianceRatio"></param>
        /// <param name="resolvedAt"></param>
        /// <param name="resolution"></param>
        [global::System.Text.Json.Serialization.JsonConstructorAttribute]
        public CpAnomaly(string id, Talrara.Generated.Model.CpAnomalyKind kind, Talrara.Generated.Model.CpSeverity severity, string text, System.Collections.Generic.List<string> photos, System.DateTimeOffset detectedAt, string note, string? lineId = default, int? lineNo = default, string? relatedLineId = default, int? relatedLineNo = default, string? referencePrice = default, string? referenceSource = default, string? unitPrice = default, double? overRatio = default, string? materialKey = default, double? varianceRatio = default, System.DateTimeOffset? resolvedAt = default, Talrara.Generated.Model.CpAnomalyResolution? resolution = default)
        {
            // The constructor stores every argument as given and checks nothing: null for the
            // non-nullable strings or list is not rejected here, only when the converter writes or
            // reads the JSON.
            Id = id;
            Kind = kind;
            Severity = severity;
            Text = text;
            // The list reference is kept, not copied, so later changes to the caller's list show
            // up in this object.
            Photos = photos;
            DetectedAt = detectedAt;
            Note = note;
            // The optional members default to null, so events that carry no line, price or ratio
            // data can leave them out.
            LineId = lineId;
            LineNo = lineNo;
            RelatedLineId = relatedLineId;
            RelatedLineNo = relatedLineNo;
            ReferencePrice = referencePrice;
            ReferenceSource = referenceSource;
            UnitPrice = unitPrice;
            OverRatio = overRatio;
            MaterialKey = materialKey;
            VarianceRatio = varianceRatio;
            ResolvedAt = resolvedAt;
            Resolution = resolution;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>

        [global::System.Text.Json.Serialization.JsonPropertyName("kind")]
        public Talrara.Generated.Model.CpAnomalyKind Kind { get; set; }
        /// <summary>
        /// Gets or Sets Severity
        /// </summary>

        [global::System.Text.Json.Serialization.JsonPropertyName("severity")]
        public Talrara.Generated.Model.CpSeverity Severity { get; set; }
        /// <summary>
        /// Gets or Sets Resolution
        /// </summary>

        [global::System.Text.Json.Serialization.JsonPropertyName("resolution")]
        public Talrara.Generated.Model.CpAnomalyResolution? Resolution { get; set; }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Photos
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("photos")]
        public System.Collections.Generic.List<string> Photos { get; set; }

        /// <summary>
        /// Gets or Sets DetectedAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("detectedAt")]
        public System.DateTimeOffset DetectedAt { get; set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or Sets LineId
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("lineId")]
        public string? LineId { get; set; }

        /// <summary>
        /// Gets or Sets LineNo
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("lineNo")]
        public int? LineNo { get; set; }

        /// <summary>
        /// Gets or Sets RelatedLineId
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("relatedLineId")]
        public string? RelatedLineId { get; set; }

        /// <summary>
        /// Gets or Sets RelatedLineNo
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("relatedLineNo")]
        public int? RelatedLineNo { get; set; }

        /// <summary>
        /// Gets or Sets ReferencePrice
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("referencePrice")]
        public string? ReferencePrice { get; set; }

        /// <summary>
        /// Gets or Sets ReferenceSource
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("referenceSource")]
        public string? ReferenceSource { get; set; }

        /// <summary>
        /// Gets or Sets UnitPrice
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("unitPrice")]
        public string? UnitPrice { get; set; }

        /// <summary>
        /// Gets or Sets OverRatio
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("overRatio")]
        public double? OverRatio { get; set; }

        /// <summary>
        /// Gets or Sets MaterialKey
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("materialKey")]
        public string? MaterialKey { get; set; }

        /// <summary>
        /// Gets or Sets VarianceRatio
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("varianceRatio")]
        public double? VarianceRatio { get; set; }

        /// <summary>
        /// Gets or Sets ResolvedAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("resolvedAt")]
        public System.DateTimeOffset? ResolvedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members append nothing, so a missing value shows as an empty field after its
            // label.
            global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
            sb.Append("class CpAnomaly {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Severity: ").Append(Severity).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            // Photos is appended through its own ToString, which for a list gives the type name
            // rather than the elements.
            sb.Append("  Photos: ").Append(Photos).Append("\n");
            sb.Append("  DetectedAt: ").Append(DetectedAt).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  LineId: ").Append(LineId).Append("\n");
            sb.Append("  LineNo: ").Append(LineNo).Append("\n");
            sb.Append("  RelatedLineId: ").Append(RelatedLineId).Append("\n");
            sb.Append("  RelatedLineNo: ").Append(RelatedLineNo).Append("\n");
            sb.Append("  ReferencePrice: ").Append(ReferencePrice).Append("\n");
            sb.Append("  ReferenceSource: ").Append(ReferenceSource).Append("\n");
            sb.Append("  UnitPrice: ").Append(UnitPrice).Append("\n");
            sb.Append("  OverRatio: ").Append(OverRatio).Append("\n");
            sb.Append("  MaterialKey: ").Append(MaterialKey).Append("\n");
            sb.Append("  VarianceRatio: ").Append(VarianceRatio).Append("\n");
            sb.Append("  ResolvedAt: ").Append(ResolvedAt).Append("\n");
            sb.Append("  Resolution: ").Append(Resolution).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> global::System.ComponentModel.DataAnnotations.IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Only the two price texts are checked, and only when set; null means the field is
            // absent and counts as valid.
            if (this.ReferencePrice != null)
            {
                // The pattern accepts an optional leading minus, digits, then an optional dot
                // followed by at least one digit: "12", "-3.50" and "0.125" match, while "1.",
                // ".5", "+2", "1e3" and "1,5" do not.
                global::System.Text.RegularExpressions.Regex regexReferencePrice = new global::System.Text.RegularExpressions.Regex("^-?\\d+(\\.\\d+)?$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);

                // A new Regex is built on every call; the repeated null test always holds inside
                // this block.
                if (this.ReferencePrice != null && !regexReferencePrice.Match(this.ReferencePrice).Success)
                {
                    // The message embeds the pattern text, since Regex.ToString returns the
                    // pattern.
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ReferencePrice, must match a pattern of " + regexReferencePrice, new [] { "ReferencePrice" });
                }
            }

            if (this.UnitPrice != null)
            {
                // Same pattern as ReferencePrice, so both price texts follow one format.
                global::System.Text.RegularExpressions.Regex regexUnitPrice = new global::System.Text.RegularExpressions.Regex("^-?\\d+(\\.\\d+)?$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);

                if (this.UnitPrice != null && !regexUnitPrice.Match(this.UnitPrice).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnitPrice, must match a pattern of " + regexUnitPrice, new [] { "UnitPrice" });
                }
            }
        }
    }
}
