using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A sheet in list form — includes quantities.
    /// </summary>
    public class SheetSummary : IValidatableObject
    {
        /// <summary>
        /// A sheet in list form — includes quantities.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ref"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="itemDesc"></param>
        /// <param name="unit"></param>
        /// <param name="node"></param>
        /// <param name="formula"></param>
        /// <param name="status"></param>
        /// <param name="measuredBy"></param>
        /// <param name="measuredOn"></param>
        /// <param name="lineCount"></param>
        /// <param name="total"></param>
        /// <param name="amount"></param>
        /// <param name="over"></param>
        /// <param name="returned"></param>
        /// <param name="nodeId"></param>
        /// <param name="archivedAt"></param>
        /// <param name="allowed"></param>
        /// <param name="formulaKey">Defined only when formula &#x3D; &#x27;user&#x27;, else null</param>
        /// <param name="unitLabel"></param>
        [JsonConstructor]
        public SheetSummary(string id, string @ref, string projectId, string itemCode, string itemDesc, Unit unit, string node, FormulaKey formula, SheetStatus status, string measuredBy, DateOnly measuredOn, int lineCount, string total, string amount, bool over, bool returned, Option<string?> nodeId = default, Option<DateTimeOffset?> archivedAt = default, Option<Allowed?> allowed = default, Option<string?> formulaKey = default, Option<string?> unitLabel = default)
        {
            // Required values are stored as given with no null check; the JSON converter enforces
            // presence.
            Id = id;
            this.Ref = @ref;
            ProjectId = projectId;
            ItemCode = itemCode;
            ItemDesc = itemDesc;
            this.Unit = unit;
            Node = node;
            Formula = formula;
            Status = status;
            MeasuredBy = measuredBy;
            MeasuredOn = measuredOn;
            LineCount = lineCount;
            Total = total;
            Amount = amount;
            Over = over;
            Returned = returned;
            // Optional fields keep their Option so absence stays distinct from an explicit null.
            NodeIdOption = nodeId;
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            FormulaKeyOption = formulaKey;
            UnitLabelOption = unitLabel;
        }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit Unit { get; set; }

        /// <summary>
        /// Gets or Sets Formula
        /// </summary>
        [JsonPropertyName("formula")]
        public FormulaKey Formula { get; set; }

        /// <summary>
        /// The lifecycle status of a sheet.
        /// </summary>
        [JsonPropertyName("status")]
        public SheetStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets ItemCode
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string ItemCode { get; set; }

        /// <summary>
        /// Gets or Sets ItemDesc
        /// </summary>
        [JsonPropertyName("itemDesc")]
        public string ItemDesc { get; set; }

        /// <summary>
        /// Gets or Sets Node
        /// </summary>
        [JsonPropertyName("node")]
        public string Node { get; set; }

        /// <summary>
        /// Gets or Sets MeasuredBy
        /// </summary>
        [JsonPropertyName("measuredBy")]
        public string MeasuredBy { get; set; }

        /// <summary>
        /// Gets or Sets MeasuredOn
        /// </summary>
        [JsonPropertyName("measuredOn")]
        public DateOnly MeasuredOn { get; set; }

        /// <summary>
        /// Gets or Sets LineCount
        /// </summary>
        [JsonPropertyName("lineCount")]
        public int LineCount { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [JsonPropertyName("total")]
        public string Total { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets Over
        /// </summary>
        [JsonPropertyName("over")]
        public bool Over { get; set; }

        /// <summary>
        /// Gets or Sets Returned
        /// </summary>
        [JsonPropertyName("returned")]
        public bool Returned { get; set; }

        /// <summary>
        /// Used to track the state of NodeId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> NodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets NodeId
        /// </summary>
        [JsonPropertyName("nodeId")]
        public string? NodeId
        {
            // An unset NodeId reads as null, like an explicit null; NodeIdOption tells them apart.
            get{ return this.NodeIdOption.Value; }
            // Any assignment, including null, marks the field as set.
            set{ this.NodeIdOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt
        {
            // Unset and null both read as null here; check ArchivedAtOption.IsSet to distinguish.
            get{ return this.ArchivedAtOption.Value; }
            set{ this.ArchivedAtOption = new Option<DateTimeOffset?>(value); }
        }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Allowed?> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed? Allowed
        {
            get{ return this.AllowedOption.Value; }
            set{ this.AllowedOption = new Option<Allowed?>(value); }
        }

        /// <summary>
        /// Used to track the state of FormulaKey
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> FormulaKeyOption { get; private set; }

        /// <summary>
        /// Defined only when formula &#x3D; &#x27;user&#x27;, else null
        /// </summary>
        [JsonPropertyName("formulaKey")]
        public string? FormulaKey
        {
            // Setting this to null still marks it as set, which differs from leaving it absent.
            get{ return this.FormulaKeyOption.Value; }
            set{ this.FormulaKeyOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of UnitLabel
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> UnitLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string? UnitLabel
        {
            get{ return this.UnitLabelOption.Value; }
            set{ this.UnitLabelOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SheetSummary {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  ItemDesc: ").Append(ItemDesc).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Node: ").Append(Node).Append("\n");
            sb.Append("  Formula: ").Append(Formula).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  MeasuredBy: ").Append(MeasuredBy).Append("\n");
            sb.Append("  MeasuredOn: ").Append(MeasuredOn).Append("\n");
            sb.Append("  LineCount: ").Append(LineCount).Append("\n");
            sb.Append("  Total: ").Append(Total).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Over: ").Append(Over).Append("\n");
            sb.Append("  Returned: ").Append(Returned).Append("\n");
            sb.Append("  NodeId: ").Append(NodeId).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  FormulaKey: ").Append(FormulaKey).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Null is not flagged here; only an empty string fails, since Length < 1 means length
            // 0 despite the message.
            if (Id != null && Id.Length < 1) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
            }

            if (ProjectId != null && ProjectId.Length < 1) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            if (ItemCode != null && ItemCode.Length < 1) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ItemCode, length must be greater than 1.", new [] { "ItemCode" });
            }

            // LineCount (int) minimum
            if (LineCount < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LineCount, must be a value greater than or equal to 0.", new [] { "LineCount" });
            }

            // Total (string) pattern
            Regex regexTotal = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            // A null Total is skipped, so only a present value is checked against the pattern.
            if (Total != null && !regexTotal.Match(Total).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Total, must match a pattern of " + regexTotal, new [] { "Total" });
            }

            // Amount (string) pattern
            Regex regexAmount = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            if (Amount != null && !regexAmount.Match(Amount).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }

            if (NodeId != null && NodeId.Length < 1) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for NodeId, length must be greater than 1.", new [] { "NodeId" });
            }

            // Up to 32 characters is valid; 33 or more fails.
            if (FormulaKey != null && FormulaKey.Length > 32) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FormulaKey, length must be less than 32.", new [] { "FormulaKey" });
            }

            // An empty FormulaKey fails, so a present key must be 1 to 32 characters long.
            if (FormulaKey != null && FormulaKey.Length < 1) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FormulaKey, length must be greater than 1.", new [] { "FormulaKey" });
            }
        }
    }
}
