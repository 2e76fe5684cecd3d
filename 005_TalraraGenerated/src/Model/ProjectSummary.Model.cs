#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ProjectSummary
    /// </summary>
    public partial class ProjectSummary : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectSummary" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="name">Name</param>
        /// <param name="contractNo">ContractNo</param>
        /// <param name="shape">Shape</param>
        /// <param name="kind">Kind</param>
        /// <param name="status">Status</param>
        /// <param name="contractValue">ContractValue</param>
        /// <param name="role">Role</param>
        /// <param name="attention">Attention</param>
        /// <param name="asOf">AsOf</param>
        /// <param name="archivedAt">ArchivedAt</param>
        /// <param name="allowed">Allowed</param>
        /// <param name="boqValue">BoqValue</param>
        /// <param name="valueGap">ValueGap</param>
        /// <param name="contractBasis">ContractBasis</param>
        /// <param name="costPlusBudget">CostPlusBudget</param>
        /// <param name="feePct">FeePct</param>
        /// <param name="closedAt">ClosedAt</param>
        /// <param name="closedReason">ClosedReason</param>
        /// <param name="closedText">ClosedText</param>
        [JsonConstructor]
        public ProjectSummary(string id, string name, string contractNo, ProjectShape shape, string kind, ProjectStatus status, string contractValue, string role, int attention, DateTimeOffset asOf, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<string> boqValue = default, Option<string> valueGap = default, Option<string> contractBasis = default, Option<string> costPlusBudget = default, Option<double?> feePct = default, Option<DateTimeOffset?> closedAt = default, Option<string> closedReason = default, Option<string> closedText = default)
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
            OnCreated();
        }

        partial void OnCreated();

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
        /// Gets or Sets Shape
        /// </summary>
        [JsonPropertyName("shape")]
        public ProjectShape Shape { get; set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public string Kind { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public ProjectStatus Status { get; set; }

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
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption; } set { this.ArchivedAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption; } set { this.AllowedOption = new(value); } }

        /// <summary>
        /// Used to track the state of BoqValue
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> BoqValueOption { get; private set; }

        /// <summary>
        /// Gets or Sets BoqValue
        /// </summary>
        [JsonPropertyName("boqValue")]
        public string BoqValue { get { return this.BoqValueOption; } set { this.BoqValueOption = new(value); } }

        /// <summary>
        /// Used to track the state of ValueGap
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> ValueGapOption { get; private set; }

        /// <summary>
        /// Gets or Sets ValueGap
        /// </summary>
        [JsonPropertyName("valueGap")]
        public string ValueGap { get { return this.ValueGapOption; } set { this.ValueGapOption = new(value); } }

        /// <summary>
        /// Used to track the state of ContractBasis
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> ContractBasisOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractBasis
        /// </summary>
        [JsonPropertyName("contractBasis")]
        public string ContractBasis { get { return this.ContractBasisOption; } set { this.ContractBasisOption = new(value); } }

        /// <summary>
        /// Used to track the state of CostPlusBudget
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> CostPlusBudgetOption { get; private set; }

        /// <summary>
        /// Gets or Sets CostPlusBudget
        /// </summary>
        [JsonPropertyName("costPlusBudget")]
        public string CostPlusBudget { get { return this.CostPlusBudgetOption; } set { this.CostPlusBudgetOption = new(value); } }

        /// <summary>
        /// Used to track the state of FeePct
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> FeePctOption { get; private set; }

        /// <summary>
        /// Gets or Sets FeePct
        /// </summary>
        [JsonPropertyName("feePct")]
        public double? FeePct { get { return this.FeePctOption; } set { this.FeePctOption = new(value); } }

        /// <summary>
        /// Used to track the state of ClosedAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ClosedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ClosedAt
        /// </summary>
        [JsonPropertyName("closedAt")]
        public DateTimeOffset? ClosedAt { get { return this.ClosedAtOption; } set { this.ClosedAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of ClosedReason
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> ClosedReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets ClosedReason
        /// </summary>
        [JsonPropertyName("closedReason")]
        public string ClosedReason { get { return this.ClosedReasonOption; } set { this.ClosedReasonOption = new(value); } }

        /// <summary>
        /// Used to track the state of ClosedText
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> ClosedTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets ClosedText
        /// </summary>
        [JsonPropertyName("closedText")]
        public string ClosedText { get { return this.ClosedTextOption; } set { this.ClosedTextOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProjectSummary {\n");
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
            yield break;
        }
    }
}
