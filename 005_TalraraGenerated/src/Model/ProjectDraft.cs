using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The authored project draft.
    /// </summary>
    public class ProjectDraft : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectDraft" /> class.
        /// </summary>
        /// <param name="name">name (optional)</param>
        /// <param name="contractNo">contractNo (optional)</param>
        /// <param name="shape">shape (optional)</param>
        /// <param name="dimensions">dimensions (optional)</param>
        /// <param name="contractValue">contractValue (optional)</param>
        /// <param name="layout">layout (optional)</param>
        /// <param name="terms">terms (optional)</param>
        /// <param name="seedTemplate">seedTemplate (optional)</param>
        /// <param name="costPlus">costPlus (optional)</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public ProjectDraft(Client.Option<string?> name = default, Client.Option<string?> contractNo = default, Client.Option<ProjectShape?> shape = default, Client.Option<Dictionary<string, int>?> dimensions = default, Client.Option<string?> contractValue = default, Client.Option<LayoutDraft?> layout = default, Client.Option<ProjectTermsDraft?> terms = default, Client.Option<bool?> seedTemplate = default, Client.Option<CostPlusConversion?> costPlus = default)
        {
            // Each option keeps whether the caller passed the value, so fields never supplied can
            // be told apart from fields set to null.
            NameOption = name;
            ContractNoOption = contractNo;
            ShapeOption = shape;
            DimensionsOption = dimensions;
            ContractValueOption = contractValue;
            LayoutOption = layout;
            TermsOption = terms;
            SeedTemplateOption = seedTemplate;
            CostPlusOption = costPlus;
        }

        /// <summary>
        /// Gets or Sets Shape
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<ProjectShape?> ShapeOption { get; private set; }

        /// <summary>
        /// Gets or Sets Shape
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("shape")]
        public ProjectShape? Shape { get { return this.ShapeOption.Value; } set { this.ShapeOption = new Client.Option<ProjectShape?>(value); } }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string? Name { get { return this.NameOption.Value; } set { this.NameOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets ContractNo
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> ContractNoOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractNo
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("contractNo")]
        public string? ContractNo { get { return this.ContractNoOption.Value; } set { this.ContractNoOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Dimensions
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<Dictionary<string, int>?> DimensionsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Dimensions
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("dimensions")]
        public Dictionary<string, int>? Dimensions { get { return this.DimensionsOption.Value; } set { this.DimensionsOption = new Client.Option<Dictionary<string, int>?>(value); } }

        /// <summary>
        /// Gets or Sets ContractValue
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> ContractValueOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractValue
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("contractValue")]
        public string? ContractValue { get { return this.ContractValueOption.Value; } set { this.ContractValueOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Layout
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<LayoutDraft?> LayoutOption { get; private set; }

        /// <summary>
        /// Gets or Sets Layout
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("layout")]
        public LayoutDraft? Layout { get { return this.LayoutOption.Value; } set { this.LayoutOption = new Client.Option<LayoutDraft?>(value); } }

        /// <summary>
        /// Gets or Sets Terms
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<ProjectTermsDraft?> TermsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Terms
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("terms")]
        public ProjectTermsDraft? Terms { get { return this.TermsOption.Value; } set { this.TermsOption = new Client.Option<ProjectTermsDraft?>(value); } }

        /// <summary>
        /// Gets or Sets SeedTemplate
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<bool?> SeedTemplateOption { get; private set; }

        /// <summary>
        /// Gets or Sets SeedTemplate
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("seedTemplate")]
        public bool? SeedTemplate { get { return this.SeedTemplateOption.Value; } set { this.SeedTemplateOption = new Client.Option<bool?>(value); } }

        /// <summary>
        /// Gets or Sets CostPlus
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<CostPlusConversion?> CostPlusOption { get; private set; }

        /// <summary>
        /// Gets or Sets CostPlus
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("costPlus")]
        public CostPlusConversion? CostPlus { get { return this.CostPlusOption.Value; } set { this.CostPlusOption = new Client.Option<CostPlusConversion?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ProjectDraft {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  ContractNo: ").Append(ContractNo).Append("\n");
            sb.Append("  Shape: ").Append(Shape).Append("\n");
            sb.Append("  Dimensions: ").Append(Dimensions).Append("\n");
            sb.Append("  ContractValue: ").Append(ContractValue).Append("\n");
            sb.Append("  Layout: ").Append(Layout).Append("\n");
            sb.Append("  Terms: ").Append(Terms).Append("\n");
            sb.Append("  SeedTemplate: ").Append(SeedTemplate).Append("\n");
            sb.Append("  CostPlus: ").Append(CostPlus).Append("\n");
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
            // Checked as an upper bound of 16 characters; the pattern below is tighter and allows
            // at most 16 only with a leading minus sign.
            if (this.ContractValue != null)
                if (this.ContractValue.Length > 16)
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ContractValue, length must be less than 16.", new [] { "ContractValue" });

            // ContractValue (string) pattern
            if (ContractValueOption.Value != null)
            {
                // Allows an optional leading minus and 1 to 15 digits: "-123456789012345" passes,
                // while "1.5", "1,000", "+5" and an empty string fail.
                Regex regexContractValue = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
                // Only runs when a value is present; an unset or null contract value passes
                // validation.
                if (false == regexContractValue.Match(this.ContractValueOption.Value).Success)
                {
                    // Both this and the length rule may report on the same value, so one bad input
                    // can yield two results.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, new [] { "ContractValue" });
                }
            }

            yield break;
        }
    }
}
