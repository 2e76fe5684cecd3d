using System.Collections.Generic;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Per-exposure-class durability context. Which fields are populated depends on <c>mix.method</c>: <br/> - For <c>aci211-*</c>, <c>aci211</c> is populated; <c>cair</c> is populated when <c>mix.method === &#39;aci211-wr&#39;</c>; <c>eThai</c> is always populated.<br/>  - Always populated for every concrete method: <c>coverMm</c>, <c>maxWc</c>. Other fields (<c>family</c>, <c>minCement</c>, <c>minStrengthClass</c>, <c>minFck</c>, <c>sulfateResisting</c>) are additionally populated when <c>family</c> refers to a Thai family; absent for append-only other-country families. <br/> - <c>aci318</c> does not expose per-exposure context (its detailed numbers live behind a separate <c>aci318Context</c> endpoint).
    /// </summary>
    public class MixExposure : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MixExposure" /> class.
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="label"> (required)</param>
        /// <param name="coverMm"> (required)</param>
        /// <param name="maxWc"> (required)</param>
        /// <param name="family">Concrete family ID (e.g. &#x60;aci211&#x60;, &#x60;cair&#x60;, &#x60;eThai&#x60;). Absent on aci318 rows.</param>
        /// <param name="minCement">Minimum cement content (kg/m³). Thai families only.</param>
        /// <param name="minStrengthClass">UI-display strength label (e.g. &#x60;Cube 240&#x60;). Thai families only.</param>
        /// <param name="minFck">Underlying fck (MPa). Drives the eThai α₁ formula. Thai families only.</param>
        /// <param name="sulfateResisting">Sulfate-resistance flag. Thai families only.</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public MixExposure(string id, string label, double coverMm, double? maxWc = default, Client.Option<string> family = default, Client.Option<double?> minCement = default, Client.Option<string> minStrengthClass = default, Client.Option<int?> minFck = default, Client.Option<bool?> sulfateResisting = default)
        {
            // Id and Label are assigned as given; the JSON converter rejects null for both, but
            // direct construction does not, so a null here only fails later when the object is
            // written.
            Id = id;
            Label = label;
            CoverMm = coverMm;
            // MaxWc is required in JSON but may hold null; the writer then emits an explicit null
            // instead of dropping the key.
            MaxWc = maxWc;
            // Optional fields are stored as Option wrappers so an absent key stays distinct from a
            // key sent as null; a default Option means the key was not sent.
            FamilyOption = family;
            MinCementOption = minCement;
            MinStrengthClassOption = minStrengthClass;
            MinFckOption = minFck;
            SulfateResistingOption = sulfateResisting;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets CoverMm
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("coverMm")]
        public double CoverMm { get; set; }

        /// <summary>
        /// Gets or Sets MaxWc
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("maxWc")]
        public double? MaxWc { get; set; }

        /// <summary>
        /// Concrete family ID (e.g. &#x60;aci211&#x60;, &#x60;cair&#x60;, &#x60;eThai&#x60;). Absent on aci318 rows.
        /// </summary>
        /// <value>Concrete family ID (e.g. &#x60;aci211&#x60;, &#x60;cair&#x60;, &#x60;eThai&#x60;). Absent on aci318 rows.</value>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string> FamilyOption { get; private set; }

        /// <summary>
        /// Concrete family ID (e.g. &#x60;aci211&#x60;, &#x60;cair&#x60;, &#x60;eThai&#x60;). Absent on aci318 rows.
        /// </summary>
        /// <value>Concrete family ID (e.g. &#x60;aci211&#x60;, &#x60;cair&#x60;, &#x60;eThai&#x60;). Absent on aci318 rows.</value>
        [System.Text.Json.Serialization.JsonPropertyName("family")]
        public string Family { get { return this.FamilyOption.Value; } set { this.FamilyOption = new Client.Option<string>(value); } }

        /// <summary>
        /// Minimum cement content (kg/m³). Thai families only.
        /// </summary>
        /// <value>Minimum cement content (kg/m³). Thai families only.</value>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<double?> MinCementOption { get; private set; }

        /// <summary>
        /// Minimum cement content (kg/m³). Thai families only.
        /// </summary>
        /// <value>Minimum cement content (kg/m³). Thai families only.</value>
        [System.Text.Json.Serialization.JsonPropertyName("minCement")]
        public double? MinCement { get { return this.MinCementOption.Value; } set { this.MinCementOption = new Client.Option<double?>(value); } }

        /// <summary>
        /// UI-display strength label (e.g. &#x60;Cube 240&#x60;). Thai families only.
        /// </summary>
        /// <value>UI-display strength label (e.g. &#x60;Cube 240&#x60;). Thai families only.</value>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string> MinStrengthClassOption { get; private set; }

        /// <summary>
        /// UI-display strength label (e.g. &#x60;Cube 240&#x60;). Thai families only.
        /// </summary>
        /// <value>UI-display strength label (e.g. &#x60;Cube 240&#x60;). Thai families only.</value>
        [System.Text.Json.Serialization.JsonPropertyName("minStrengthClass")]
        public string MinStrengthClass { get { return this.MinStrengthClassOption.Value; } set { this.MinStrengthClassOption = new Client.Option<string>(value); } }

        /// <summary>
        /// Underlying fck (MPa). Drives the eThai α₁ formula. Thai families only.
        /// </summary>
        /// <value>Underlying fck (MPa). Drives the eThai α₁ formula. Thai families only.</value>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<int?> MinFckOption { get; private set; }

        /// <summary>
        /// Underlying fck (MPa). Drives the eThai α₁ formula. Thai families only.
        /// </summary>
        /// <value>Underlying fck (MPa). Drives the eThai α₁ formula. Thai families only.</value>
        [System.Text.Json.Serialization.JsonPropertyName("minFck")]
        public int? MinFck { get { return this.MinFckOption.Value; } set { this.MinFckOption = new Client.Option<int?>(value); } }

        /// <summary>
        /// Sulfate-resistance flag. Thai families only.
        /// </summary>
        /// <value>Sulfate-resistance flag. Thai families only.</value>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<bool?> SulfateResistingOption { get; private set; }

        /// <summary>
        /// Sulfate-resistance flag. Thai families only.
        /// </summary>
        /// <value>Sulfate-resistance flag. Thai families only.</value>
        [System.Text.Json.Serialization.JsonPropertyName("sulfateResisting")]
        public bool? SulfateResisting { get { return this.SulfateResistingOption.Value; } set { this.SulfateResistingOption = new Client.Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The numbers are appended through StringBuilder with the current culture, so a 0.45
            // water-cement ratio may print as "0,45"; this text is for diagnostics, not for
            // parsing.
            StringBuilder sb = new StringBuilder();
            sb.Append("class MixExposure {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  CoverMm: ").Append(CoverMm).Append("\n");
            // A null MaxWc or an unset optional field appends nothing, leaving an empty value
            // after the label.
            sb.Append("  MaxWc: ").Append(MaxWc).Append("\n");
            sb.Append("  Family: ").Append(Family).Append("\n");
            sb.Append("  MinCement: ").Append(MinCement).Append("\n");
            sb.Append("  MinStrengthClass: ").Append(MinStrengthClass).Append("\n");
            sb.Append("  MinFck: ").Append(MinFck).Append("\n");
            sb.Append("  SulfateResisting: ").Append(SulfateResisting).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // The water-cement ratio must lie in the closed range 0 to 1; 0.45 passes, 1.2 fails.
            // Null skips both checks, since the field may be sent as null.
            if (this.MaxWc != null && this.MaxWc > 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaxWc, must be a value less than or equal to 1.", new [] { "MaxWc" });
            }

            // Out-of-range values below zero give their own message, so at most one of the two
            // MaxWc results is reported.
            if (this.MaxWc != null && this.MaxWc < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaxWc, must be a value greater than or equal to 0.", new [] { "MaxWc" });
            }

            // MinCement is only checked when it was sent with a value; absent or null passes.
            // There is no upper bound, so 350 kg/m³ and any larger value pass.
            if (this.MinCementOption.IsSet && this.MinCement != null && this.MinCement < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MinCement, must be a value greater than or equal to 0.", new [] { "MinCement" });
            }

            // The two lower checks have no effect on CoverMm, MinFck or the string fields; those
            // have no range rule here.
            yield break;
        }
    }
}
