using System.Collections.Generic;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A single resolved grade row. Always carries the per-m³ quantities; carries <c>strengthClass</c> when the workbook labels the row with one (ACI 211 standard sheets) and <c>fck</c> when the resolver could derive it (Thai families and ACI 211 sheets whose label has a parseable cube format). 
    /// </summary>
    public class MixGrade : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MixGrade" /> class.
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="cement"> (required)</param>
        /// <param name="sand"> (required)</param>
        /// <param name="gravel"> (required)</param>
        /// <param name="water"> (required)</param>
        /// <param name="wc"> (required)</param>
        /// <param name="strengthClass">UI-display strength label (e.g. &#x60;Cube 240&#x60;, &#x60;280 MPa&#x60;). Always set for ACI 211; absent for Thai families.</param>
        /// <param name="fck">Underlying fck (MPa). Set for Thai families; for ACI 211, set when the label is a cylinder/cube format with a parseable fck (e.g. 210-Cube → 210); null when the label is a non-parseable spec (e.g. &#x27;CEB&#x27;, &#x27;BS&#x27;).</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public MixGrade(string id, double cement, double sand, double gravel, double water, double wc, Client.Option<string> strengthClass = default, Client.Option<int?> fck = default)
        {
            // Quantities are plain doubles, so a missing value cannot be told apart from zero once
            // built; only the JSON reader enforces that each was present.
            Id = id;
            Cement = cement;
            Sand = sand;
            // Cement, Sand, Gravel and Water carry no range check in Validate, so negative or zero
            // quantities are accepted.
            Gravel = gravel;
            Water = water;
            Wc = wc;
            // StrengthClass and Fck keep absent and null apart: an unset Option writes no key,
            // while a set one must hold a value to be written.
            StrengthClassOption = strengthClass;
            FckOption = fck;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Cement
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("cement")]
        public double Cement { get; set; }

        /// <summary>
        /// Gets or Sets Sand
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("sand")]
        public double Sand { get; set; }

        /// <summary>
        /// Gets or Sets Gravel
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("gravel")]
        public double Gravel { get; set; }

        /// <summary>
        /// Gets or Sets Water
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("water")]
        public double Water { get; set; }

        /// <summary>
        /// Gets or Sets Wc
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("wc")]
        public double Wc { get; set; }

        /// <summary>
        /// UI-display strength label (e.g. &#x60;Cube 240&#x60;, &#x60;280 MPa&#x60;). Always set for ACI 211; absent for Thai families.
        /// </summary>
        /// <value>UI-display strength label (e.g. &#x60;Cube 240&#x60;, &#x60;280 MPa&#x60;). Always set for ACI 211; absent for Thai families.</value>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string> StrengthClassOption { get; private set; }

        /// <summary>
        /// UI-display strength label (e.g. &#x60;Cube 240&#x60;, &#x60;280 MPa&#x60;). Always set for ACI 211; absent for Thai families.
        /// </summary>
        /// <value>UI-display strength label (e.g. &#x60;Cube 240&#x60;, &#x60;280 MPa&#x60;). Always set for ACI 211; absent for Thai families.</value>
        [System.Text.Json.Serialization.JsonPropertyName("strengthClass")]
        public string StrengthClass { get { return this.StrengthClassOption.Value; } set { this.StrengthClassOption = new Client.Option<string>(value); } }

        /// <summary>
        /// Underlying fck (MPa). Set for Thai families; for ACI 211, set when the label is a cylinder/cube format with a parseable fck (e.g. 210-Cube → 210); null when the label is a non-parseable spec (e.g. &#x27;CEB&#x27;, &#x27;BS&#x27;).
        /// </summary>
        /// <value>Underlying fck (MPa). Set for Thai families; for ACI 211, set when the label is a cylinder/cube format with a parseable fck (e.g. 210-Cube → 210); null when the label is a non-parseable spec (e.g. &#x27;CEB&#x27;, &#x27;BS&#x27;).</value>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<int?> FckOption { get; private set; }

        /// <summary>
        /// Underlying fck (MPa). Set for Thai families; for ACI 211, set when the label is a cylinder/cube format with a parseable fck (e.g. 210-Cube → 210); null when the label is a non-parseable spec (e.g. &#x27;CEB&#x27;, &#x27;BS&#x27;).
        /// </summary>
        /// <value>Underlying fck (MPa). Set for Thai families; for ACI 211, set when the label is a cylinder/cube format with a parseable fck (e.g. 210-Cube → 210); null when the label is a non-parseable spec (e.g. &#x27;CEB&#x27;, &#x27;BS&#x27;).</value>
        [System.Text.Json.Serialization.JsonPropertyName("fck")]
        public int? Fck { get { return this.FckOption.Value; } set { this.FckOption = new Client.Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Numbers print with the current culture, so decimal separators vary by machine; use
            // the JSON converter for a stable form.
            StringBuilder sb = new StringBuilder();
            sb.Append("class MixGrade {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Cement: ").Append(Cement).Append("\n");
            sb.Append("  Sand: ").Append(Sand).Append("\n");
            sb.Append("  Gravel: ").Append(Gravel).Append("\n");
            sb.Append("  Water: ").Append(Water).Append("\n");
            sb.Append("  Wc: ").Append(Wc).Append("\n");
            // Unset StrengthClass or Fck appends nothing after the label rather than a
            // placeholder.
            sb.Append("  StrengthClass: ").Append(StrengthClass).Append("\n");
            sb.Append("  Fck: ").Append(Fck).Append("\n");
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
            // Wc must lie from 0 to 1 inclusive; for example 185 kg water over 370 kg cement gives
            // 0.5 and passes. Wc is not checked against Water divided by Cement.
            if (this.Wc > 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Wc, must be a value less than or equal to 1.", new [] { "Wc" });
            }

            // Wc is a non-nullable double, so unlike MaxWc it is always checked; a NaN fails
            // neither comparison and passes.
            if (this.Wc < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Wc, must be a value greater than or equal to 0.", new [] { "Wc" });
            }

            yield break;
        }
    }
}
