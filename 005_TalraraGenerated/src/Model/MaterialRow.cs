#pragma warning disable CS0168, CS1591, SYSLIB1045

using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A single row in a material reconciliation. Supplied `purchased` and `theoretical` are raw scalars (quantities as decimal-in-a-string). `variance` is `theoretical - purchased` in the row&#39;s MaterialUnit, and `varianceRatio` the signed fractional deviation (null when undefined, e.g. <c>theoretical</c> is zero or absent). A row is <c>flagged</c> against the doc&#39;s <c>threshold</c> under the ring-fence rule that a missing side is an unknown, not a zero. `text` is a flagging missing data gap reason; null on every unflagged row.
    /// </summary>
    public class MaterialRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialRow" /> class.
        /// </summary>
        [JsonConstructor]
        public MaterialRow(string materialKey, string label, string materialUnit, string purchased, string theoretical, string variance, bool flagged, List<MaterialSource> sources, double? varianceRatio = default, string? text = default)
        {
            // The constructor stores values as given and runs no pattern checks; those run only in
            // Validate.
            MaterialKey = materialKey;
            Label = label;
            MaterialUnit = materialUnit;
            Purchased = purchased;
            Theoretical = theoretical;
            Variance = variance;
            Flagged = flagged;
            Sources = sources;
            VarianceRatio = varianceRatio;
            Text = text;
        }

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
        /// Gets or Sets MaterialUnit
        /// </summary>
        [JsonPropertyName("materialUnit")]
        public string MaterialUnit { get; set; }

        /// <summary>
        /// Gets or Sets Purchased
        /// </summary>
        [JsonPropertyName("purchased")]
        public string Purchased { get; set; }

        /// <summary>
        /// Gets or Sets Theoretical
        /// </summary>
        [JsonPropertyName("theoretical")]
        public string Theoretical { get; set; }

        /// <summary>
        /// Gets or Sets Variance
        /// </summary>
        [JsonPropertyName("variance")]
        public string Variance { get; set; }

        /// <summary>
        /// Gets or Sets Flagged
        /// </summary>
        [JsonPropertyName("flagged")]
        public bool Flagged { get; set; }

        /// <summary>
        /// Gets or Sets Sources
        /// </summary>
        [JsonPropertyName("sources")]
        public List<MaterialSource> Sources { get; set; }

        /// <summary>
        /// Gets or Sets VarianceRatio
        /// </summary>
        [JsonPropertyName("varianceRatio")]
        public double? VarianceRatio { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string? Text { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class MaterialRow {\n");
            sb.Append("  MaterialKey: ").Append(MaterialKey).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  MaterialUnit: ").Append(MaterialUnit).Append("\n");
            sb.Append("  Purchased: ").Append(Purchased).Append("\n");
            sb.Append("  Theoretical: ").Append(Theoretical).Append("\n");
            sb.Append("  Variance: ").Append(Variance).Append("\n");
            sb.Append("  Flagged: ").Append(Flagged).Append("\n");
            sb.Append("  Sources: ").Append(Sources).Append("\n");
            sb.Append("  VarianceRatio: ").Append(VarianceRatio).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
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
            // A null quantity skips the pattern check; nullness is enforced by the converter, not
            // here.
            if (Purchased != null)
            {
                // Accepts an optional leading minus, digits, and an optional fraction with at
                // least one digit: "12", "-0.5" and "3.250" pass, while "1.", ".5", "+1", "1e3"
                // and "1,5" fail.
                System.Text.RegularExpressions.Regex regexPurchased = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexPurchased.Match(this.Purchased).Success)
                {
                    // Each failing field yields its own result, so one row can report up to three
                    // errors.
                    yield return new ValidationResult("Invalid value for Purchased, must match a pattern of " + regexPurchased, new [] { "Purchased" });
                }

            }

            if (Theoretical != null)
            {
                System.Text.RegularExpressions.Regex regexTheoretical = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexTheoretical.Match(this.Theoretical).Success)
                {
                    yield return new ValidationResult("Invalid value for Theoretical, must match a pattern of " + regexTheoretical, new [] { "Theoretical" });
                }

            }

            // Variance is allowed to be negative by the pattern, matching theoretical minus
            // purchased when purchased is larger, e.g. 8 - 10 gives "-2".
            if (Variance != null)
            {
                System.Text.RegularExpressions.Regex regexVariance = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexVariance.Match(this.Variance).Success)
                {
                    yield return new ValidationResult("Invalid value for Variance, must match a pattern of " + regexVariance, new [] { "Variance" });
                }

            }

            // Flagged, Text and VarianceRatio carry no validation here; the consistency between
            // them is not checked.
            yield break;
        }
    }
}
