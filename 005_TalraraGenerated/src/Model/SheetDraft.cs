using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A measurement sheet in flight. 'formulaKey', 'nodeId', and 'measuredOn' are OPTIONAL.
    /// </summary>
    public class SheetDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SheetDraft" /> class.
        /// </summary>
        [JsonConstructor]
        public SheetDraft(string id, string projectId, string itemCode, FormulaKey formula, string node, List<SheetLine> lines, Option<string> formulaKey = default, Option<string> nodeId = default, Option<DateOnly?> measuredOn = default)
        {
            // Only the required fields are assigned directly; the three optional ones keep their
            // Option wrappers so that "never set" stays distinct from "set".
            Id = id;
            ProjectId = projectId;
            ItemCode = itemCode;
            Formula = formula;
            Node = node;
            Lines = lines;
            // An Option passed as default has IsSet false, so the converter leaves formulaKey out
            // of the output instead of writing it.
            FormulaKeyOption = formulaKey;
            NodeIdOption = nodeId;
            // A missing measuredOn stays unset; MeasuredOn then reads the Option's default value,
            // which is null.
            MeasuredOnOption = measuredOn;
        }

        /// <summary>
        /// Gets or Sets Formula
        /// </summary>
        [JsonPropertyName("formula")]
        public FormulaKey Formula { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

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
        /// Gets or Sets Node
        /// </summary>
        [JsonPropertyName("node")]
        public string Node { get; set; }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public List<SheetLine> Lines { get; set; }

        /// <summary>
        /// Used to track whether FormulaKey was set
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> FormulaKeyOption { get; private set; }

        /// <summary>
        /// Gets or Sets FormulaKey
        /// </summary>
        [JsonPropertyName("formulaKey")]
        public string FormulaKey { get { return this.FormulaKeyOption.Value; } set { this.FormulaKeyOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track whether NodeId was set
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets NodeId
        /// </summary>
        [JsonPropertyName("nodeId")]
        public string NodeId { get { return this.NodeIdOption.Value; } set { this.NodeIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track whether MeasuredOn was set
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> MeasuredOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets MeasuredOn
        /// </summary>
        [JsonPropertyName("measuredOn")]
        public DateOnly? MeasuredOn { get { return this.MeasuredOnOption.Value; } set { this.MeasuredOnOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lines is appended by its own ToString, so the output shows the list type rather than
            // the lines in it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class SheetDraft {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  Formula: ").Append(Formula).Append("\n");
            sb.Append("  Node: ").Append(Node).Append("\n");
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  FormulaKey: ").Append(FormulaKey).Append("\n");
            sb.Append("  NodeId: ").Append(NodeId).Append("\n");
            sb.Append("  MeasuredOn: ").Append(MeasuredOn).Append("\n");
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
            // A null Id is not reported here; only an empty string fails, so a length of 1 already
            // passes despite the message wording.
            if (Id != null && Id.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
            }

            if (ProjectId != null && ProjectId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            if (ItemCode != null && ItemCode.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ItemCode, length must be greater than 1.", new [] { "ItemCode" });
            }

            // FormulaKey may be 1 to 32 characters long, with 32 itself allowed: a 33-character
            // key fails and a 32-character key passes.
            if (this.FormulaKey != null && this.FormulaKey.Length > 32)
            {
                yield return new ValidationResult("Invalid value for FormulaKey, length must be less than 32.", new [] { "FormulaKey" });
            }

            // An empty FormulaKey fails, but a null one is skipped, since null means the optional
            // key is absent.
            if (this.FormulaKey != null && this.FormulaKey.Length < 1)
            {
                yield return new ValidationResult("Invalid value for FormulaKey, length must be greater than 1.", new [] { "FormulaKey" });
            }

            if (NodeId != null && NodeId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for NodeId, length must be greater than 1.", new [] { "NodeId" });
            }
            // Formula, Node, Lines and MeasuredOn get no checks here.
            yield break;
        }
    }
}
