#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// ProjectDetail
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Methods of generated models are not meaningful")]
public class ProjectDetail : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectDetail" /> class.
    /// </summary>
    [JsonConstructor]
    public ProjectDetail(string id, string name, string contractNo, ProjectShape shape, string kind, ProjectStatus status, string contractValue, string role, int attention, DateTimeOffset asOf, string company, string companyLine, string lastNode, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<string?> boqValue = default, Option<string?> valueGap = default, Option<string?> contractBasis = default, Option<string?> costPlusBudget = default, Option<double?> feePct = default, Option<DateTimeOffset?> closedAt = default, Option<string?> closedReason = default, Option<string?> closedText = default, Option<ProjectLayout?> layout = default, Option<ProjectTerms?> terms = default)
    {
        Id = id;
        Name = name;
        ContractNo = contractNo;
        Shape = shape;
        Kind = kind;
        Status = status;
        ContractValue = contractValue;
        Role = role;
        Attention = attention;
        AsOf = asOf;
        Company = company;
        CompanyLine = companyLine;
        LastNode = lastNode;
        // The optional fields are kept as Options, so a field left unset differs from one
        // explicitly set to null. The getters below return Option.Value either way.
        ArchivedAtOption = archivedAt;
        AllowedOption = allowed;
        BoqValueOption = boqValue;
        ValueGapOption = valueGap;
        ContractBasisOption = contractBasis;
        CostPlusBudgetOption = costPlusBudget;
        FeePctOption = feePct;
        ClosedAtOption = closedAt;
        ClosedReasonOption = closedReason;
        ClosedTextOption = closedText;
        LayoutOption = layout;
        TermsOption = terms;
    }

    /// <summary>
    /// Gets or Sets Shape
    /// </summary>
    [JsonPropertyName("shape")]
    public ProjectShape Shape { get; set; }


    /// <summary>
    /// Gets or Sets Status
    /// </summary>
    [JsonPropertyName("status")]
    public ProjectStatus Status { get; set; }


    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public string Id { get; set; }

    /// <summary>
    /// Gets or Sets Name
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Gets or Sets ContractNo
    /// </summary>
    [JsonPropertyName("contractNo")]
    public string ContractNo { get; set; }

    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public string Kind { get; set; }

    /// <summary>
    /// Gets or Sets ContractValue
    /// </summary>
    [JsonPropertyName("contractValue")]
    public string ContractValue { get; set; }

    /// <summary>
    /// Gets or Sets Role
    /// </summary>
    [JsonPropertyName("role")]
    public string Role { get; set; }

    /// <summary>
    /// Gets or Sets Attention
    /// </summary>
    [JsonPropertyName("attention")]
    public int Attention { get; set; }

    /// <summary>
    /// Gets or Sets AsOf
    /// </summary>
    [JsonPropertyName("asOf")]
    public DateTimeOffset AsOf { get; set; }

    /// <summary>
    /// Gets or Sets Company
    /// </summary>
    [JsonPropertyName("company")]
    public string Company { get; set; }

    /// <summary>
    /// Gets or Sets CompanyLine
    /// </summary>
    [JsonPropertyName("companyLine")]
    public string CompanyLine { get; set; }

    /// <summary>
    /// Gets or Sets LastNode
    /// </summary>
    [JsonPropertyName("lastNode")]
    public string LastNode { get; set; }

    /// <summary>
    /// Gets or Sets ArchivedAt
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }
    [JsonPropertyName("archivedAt")]
    public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption.Value; } set { this.ArchivedAtOption = new(value); } }

    /// <summary>
    /// Gets or Sets Allowed
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<Allowed> AllowedOption { get; private set; }
    [JsonPropertyName("allowed")]
    public Allowed Allowed { get { return this.AllowedOption.Value; } set { this.AllowedOption = new(value); } }

    /// <summary>
    /// Net project value — the BOQ lines nobody has paid for.
    /// </summary>
    /// <value>Net project value — the BOQ lines nobody has paid for.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> BoqValueOption { get; private set; }
    /// <summary>
    /// The getter returns Option.Value, so it can be null even though the property type is a
    /// non-nullable string.
    /// </summary>
    [JsonPropertyName("boqValue")]
    public string BoqValue { get { return this.BoqValueOption.Value; } set { this.BoqValueOption = new(value); } }

    /// <summary>
    /// Contract value minus Net project value.
    /// </summary>
    /// <value>Contract value minus Net project value.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ValueGapOption { get; private set; }
    [JsonPropertyName("valueGap")]
    public string ValueGap { get { return this.ValueGapOption.Value; } set { this.ValueGapOption = new(value); } }

    /// <summary>
    /// lump-sum | unit-rate | cost-plus. Legacy rows never carried it.
    /// </summary>
    /// <value>lump-sum | unit-rate | cost-plus. Legacy rows never carried it.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ContractBasisOption { get; private set; }
    [JsonPropertyName("contractBasis")]
    public string ContractBasis { get { return this.ContractBasisOption.Value; } set { this.ContractBasisOption = new(value); } }

    /// <summary>
    /// Reimbursable ceiling on a cost-plus contract, carried as an integer string; null means not stated.
    /// </summary>
    /// <value>Reimbursable ceiling on a cost-plus contract, carried as an integer string; null means not stated.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> CostPlusBudgetOption { get; private set; }
    /// <summary>
    /// Like the other amounts, this is an integer string checked against the same pattern in
    /// Validate.
    /// </summary>
    [JsonPropertyName("costPlusBudget")]
    public string CostPlusBudget { get { return this.CostPlusBudgetOption.Value; } set { this.CostPlusBudgetOption = new(value); } }

    /// <summary>
    /// Fixed management fee rate; null means not stated.
    /// </summary>
    /// <value>Fixed management fee rate; null means not stated.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<double?> FeePctOption { get; private set; }
    [JsonPropertyName("feePct")]
    public double? FeePct { get { return this.FeePctOption.Value; } set { this.FeePctOption = new(value); } }

    /// <summary>
    /// When the contract was closed; null while it is not.
    /// </summary>
    /// <value>When the contract was closed; null while it is not.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DateTimeOffset?> ClosedAtOption { get; private set; }
    [JsonPropertyName("closedAt")]
    public DateTimeOffset? ClosedAt { get { return this.ClosedAtOption.Value; } set { this.ClosedAtOption = new(value); } }

    /// <summary>
    /// Gets or Sets ClosedReason
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ClosedReasonOption { get; private set; }
    [JsonPropertyName("closedReason")]
    public string ClosedReason { get { return this.ClosedReasonOption.Value; } set { this.ClosedReasonOption = new(value); } }

    /// <summary>
    /// Gets or Sets ClosedText
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ClosedTextOption { get; private set; }
    [JsonPropertyName("closedText")]
    public string ClosedText { get { return this.ClosedTextOption.Value; } set { this.ClosedTextOption = new(value); } }

    /// <summary>
    /// Gets or Sets Layout
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<ProjectLayout?> LayoutOption { get; private set; }
    [JsonPropertyName("layout")]
    public ProjectLayout Layout { get { return this.LayoutOption.Value; } set { this.LayoutOption = new(value); } }

    /// <summary>
    /// Gets or Sets Terms
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<ProjectTerms?> TermsOption { get; private set; }
    [JsonPropertyName("terms")]
    public ProjectTerms Terms { get { return this.TermsOption.Value; } set { this.TermsOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class ProjectDetail {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  ContractNo: ").Append(ContractNo).Append("\n");
        sb.Append("  Shape: ").Append(Shape).Append("\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Status: ").Append(Status).Append("\n");
        sb.Append("  ContractValue: ").Append(ContractValue).Append("\n");
        sb.Append("  Role: ").Append(Role).Append("\n");
        sb.Append("  Attention: ").Append(Attention).Append("\n");
        sb.Append("  AsOf: ").Append(AsOf).Append("\n");
        sb.Append("  Company: ").Append(Company).Append("\n");
        sb.Append("  CompanyLine: ").Append(CompanyLine).Append("\n");
        sb.Append("  LastNode: ").Append(LastNode).Append("\n");
        sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
        sb.Append("  Allowed: ").Append(Allowed).Append("\n");
        sb.Append("  BoqValue: ").Append(BoqValue).Append("\n");
        sb.Append("  ValueGap: ").Append(ValueGap).Append("\n");
        sb.Append("  ContractBasis: ").Append(ContractBasis).Append("\n");
        sb.Append("  CostPlusBudget: ").Append(CostPlusBudget).Append("\n");
        sb.Append("  FeePct: ").Append(FeePct).Append("\n");
        sb.Append("  ClosedAt: ").Append(ClosedAt).Append("\n");
        sb.Append("  ClosedReason: ").Append(ClosedReason).Append("\n");
        sb.Append("  ClosedText: ").Append(ClosedText).Append("\n");
        sb.Append("  Layout: ").Append(Layout).Append("\n");
        sb.Append("  Terms: ").Append(Terms).Append("\n");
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
        // Only an empty string fails this check; a null Id is skipped.
        if (this.Id != null && this.Id.Length < 1)
        {
            yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
        }

        // ContractValue (string) pattern
        Regex regexContractValue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        // The pattern allows only an optional leading minus followed by digits. For example
        // "-1200" and "0" pass, while "1,200", "12.5", " 5" and "" fail.
        if (this.ContractValue != null && !regexContractValue.Match(this.ContractValue).Success)
        {
            yield return new ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, new [] { "ContractValue" });
        }

        // Attention (int) minimum
        if (this.Attention < (int)0)
        {
            // Attention may be 0 but not negative.
            yield return new ValidationResult("Invalid value for Attention, must be a value greater than or equal to 0.", new [] { "Attention" });
        }

        // BoqValue (string) pattern
        Regex regexBoqValue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        // A null value is skipped, whether the field was never set or was explicitly set to null.
        // Only non-null strings are matched.
        if (this.BoqValueOption.Value != null && !regexBoqValue.Match(this.BoqValueOption.Value).Success)
        {
            yield return new ValidationResult("Invalid value for BoqValue, must match a pattern of " + regexBoqValue, new [] { "BoqValue" });
        }

        // ValueGap (string) pattern
        Regex regexValueGap = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        if (this.ValueGapOption.Value != null && !regexValueGap.Match(this.ValueGapOption.Value).Success)
        {
            yield return new ValidationResult("Invalid value for ValueGap, must match a pattern of " + regexValueGap, new [] { "ValueGap" });
        }

        // CostPlusBudget (string) pattern
        Regex regexCostPlusBudget = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        if (this.CostPlusBudgetOption.Value != null && !regexCostPlusBudget.Match(this.CostPlusBudgetOption.Value).Success)
        {
            yield return new ValidationResult("Invalid value for CostPlusBudget, must match a pattern of " + regexCostPlusBudget, new [] { "CostPlusBudget" });
        }

        // FeePct (double?) maximum
        if (this.FeePctOption.IsSet && this.FeePctOption.Value > (double?)1)
        {
            yield return new ValidationResult("Invalid value for FeePct, must be a value less than or equal to 1.", new [] { "FeePct" });
        }

        // FeePct (double?) minimum
        if (this.FeePctOption.IsSet && this.FeePctOption.Value < (double?)0)
        {
            yield return new ValidationResult("Invalid value for FeePct, must be a value greater than or equal to 0.", new [] { "FeePct" });
        }

        // Up to 32 characters are allowed, so a 33-character reason fails. Null is skipped.
        if (this.ClosedReason != null && this.ClosedReason.Length > 32)
        {
            yield return new ValidationResult("Invalid value for ClosedReason, length must be less than 32.", new [] { "ClosedReason" });
        }
    }
}
