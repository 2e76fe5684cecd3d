#pragma warning disable CS0168, CS1591, SYSLIB1045

using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One material-measurement source behind a row — a produced `bufferFixedMixed.materialConsumed` event, or a child output's `processInput` proportional share of a processing event, always joined to the output by `sourceRef` —.
    /// </summary>
    public class MaterialSource : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialSource" /> class.
        /// </summary>
        [JsonConstructor]
        public MaterialSource(string label, string measuredQty, string perUnit, string rate, string sourceRef, string? itemCode = default)
        {
            // Values are stored as given; the quantity patterns are applied only when Validate is
            // called.
            Label = label;
            MeasuredQty = measuredQty;
            PerUnit = perUnit;
            Rate = rate;
            SourceRef = sourceRef;
            ItemCode = itemCode;
        }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets MeasuredQty
        /// </summary>
        [JsonPropertyName("measuredQty")]
        public string MeasuredQty { get; set; }

        /// <summary>
        /// The source-side unit for the rate on that side (materialUnit for Measured, materialBaseUnit for Theoretical). (ADR-0066)
        /// </summary>
        [JsonPropertyName("perUnit")]
        public string PerUnit { get; set; }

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
        /// The source&#39;s own ingredient/component code; null when the source carries no code. (ADR-0066)
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string? ItemCode { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class MaterialSource {\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  MeasuredQty: ").Append(MeasuredQty).Append("\n");
            sb.Append("  PerUnit: ").Append(PerUnit).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  SourceRef: ").Append(SourceRef).Append("\n");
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
            // PerUnit, SourceRef and Label are not pattern checked; only the two numeric strings
            // are.
            if (MeasuredQty != null)
            {
                // Same decimal pattern as the row quantities: "0.125" and "-4" pass, while "1e-3"
                // and "1." fail.
                System.Text.RegularExpressions.Regex regexMeasuredQty = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexMeasuredQty.Match(this.MeasuredQty).Success)
                {
                    yield return new ValidationResult("Invalid value for MeasuredQty, must match a pattern of " + regexMeasuredQty, new [] { "MeasuredQty" });
                }

            }

            // A negative rate passes the pattern, since the leading minus is allowed.
            if (Rate != null)
            {
                System.Text.RegularExpressions.Regex regexRate = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexRate.Match(this.Rate).Success)
                {
                    yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
                }

            }

            yield break;
        }
    }
}
