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

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Sheet
    /// </summary>
    public class Sheet : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Sheet" /> class.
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
        /// <param name="lines"></param>
        /// <param name="total"></param>
        /// <param name="executedBefore"></param>
        /// <param name="cumulative"></param>
        /// <param name="effectiveQty"></param>
        /// <param name="rate"></param>
        /// <param name="amount"></param>
        /// <param name="nodeId"></param>
        /// <param name="lock"></param>
        /// <param name="breach"></param>
        /// <param name="returned"></param>
        /// <param name="archivedAt">Set once the Sheet&#39;s branch is discarded (3.19.36 BRANCH_DISCARDED closes lock.archived so the readable fence — and thereby the breach — releases), by the TraceArchiveJob core transition. The accumulation side stops on narrowing alone: the Sheet stays READ_ONLY and is retained, so this stamp is purely the breach dimension&#39;s release. Archival removes the breach&#39;s exclusion (PMA 1: one operative breach at the alley); the cross-branch conflict that triggered the restriction is the caller&#39;s to resolve on the live ledger.</param>
        /// <param name="allowed"></param>
        /// <param name="beforeCommencement">Reads as 3.16.26 &#x60;quantityBasis: &#x27;BEFORE_COMMENCEMENT&#x27;&#x60; (*shared/quantities.ts*). Present only for a cover-measurement Sheet (&#x60;MeasurementBookSheet.quantityBasis&#x60;), which may take a quantity of process executed before the Project Commencement Date; always absent on the work-return side, whose start check holds to the PCD (3.16.7 N13). Consumed by the 3.16.22 &#x27;Executed before&#x27; basis at the totalling: where set, the cover quantity computes against a zeroed executed-before subtotal, the prefix being pre-PCD and pertaining to no period (3.16.26); where unset, the working 3.16.3 As-Measured prefix stands.</param>
        /// <param name="endorsement">3.19.25 — Validation summary: the per-rule outcome for a Sheet not &#x27;Validating&#x27;, materialised where that outcome is already evaluated (submit, revert, approve). Absent while a decision is awaited and for history archived before this read existed (forward-migration). Not on List — the breach tray needs it only for the selected row, which &#x27;Get Sheet by Id&#x27; returns whole (3.16.11).</param>
        /// <param name="awaiting">3.15.6 — the formula key the process sub-form is to show for a MANUAL BQ item: the clicked leaf&#x27;s own key, or its 3.15.4 nearest-ancestor resolution; absent where the BQ names its method and the shown key is formula.key. Supplied by the server, not measured client-side.</param>
        /// <param name="duties">3.16.33 — the caller&#x27;s role on this Sheet, same evaluation as allowed but per operation: STAMP_DRAFTING (is the Measurer) and STAMP_CHECK (holds both roles). Absent on the ledger side, where no stamp operation exists (3.16.6).</param>
        /// <param name="unitOver">3.16.31 — the unit entered at write, reported only where it differs from item.unit; the dimensionality check records it when unequal and measures the Client&#x27;s unit. Absent where the units agree.</param>
        /// <param name="formulaKey">3.16.49 — the formula key: server-resolved (3.16.44) from the item&#x27;s bound formula, carried where fixed (formula.key not MANUAL) and absent under Manual BQ where the Measurer chooses at write (3.16.45) — that chosen key rides the 3.12.11 process&#x27;s readFormula like any other. Client does not reconstruct from formula (3.16.15).</param>
        /// <param name="unitLabel">3.16.32 — the unit label as entered, echoed alongside unitOver; absent where units agree.</param>
        /// <param name="selfApproved">3.16.38 — true if the sheet was self-approved (same user drafted and checked)</param>
        /// <param name="stages">3.16.26 — accumulating stages, oldest first; each carries the sheet as it stood at that moment.</param>
        [JsonConstructor]
        public Sheet(string id, string @ref, string projectId, string itemCode, string itemDesc, Unit unit, string node, FormulaKey formula, SheetStatus status, string measuredBy, DateOnly measuredOn, List<SheetLine> lines, string total, string executedBefore, string cumulative, string effectiveQty, string rate, string amount, Option<string> nodeId = default, Lock @lock = null, Breach breach = null, SheetReturn returned = null, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<DateOnly?> beforeCommencement = default, Option<SheetEndorsement> endorsement = default, Option<string> awaiting = default, Option<SheetDuties> duties = default, Option<SheetUnitOver> unitOver = default, Option<string> formulaKey = default, Option<string> unitLabel = default, Option<bool?> selfApproved = default, Option<List<SheetStage>> stages = default)
        {
            // Required values are assigned without null checks. A JSON payload missing one of them
            // still builds a Sheet, and the null is then skipped by Validate rather than rejected.
            Id = id;
            Ref = @ref;
            ProjectId = projectId;
            ItemCode = itemCode;
            ItemDesc = itemDesc;
            Unit = unit;
            Node = node;
            Formula = formula;
            Status = status;
            MeasuredBy = measuredBy;
            MeasuredOn = measuredOn;
            // Lines is stored as the list that was passed in, with no copy and no null check.
            // Later changes through either reference show in both, and a null list stays null.
            Lines = lines;
            // Total, ExecutedBefore, Cumulative, EffectiveQty, Rate and Amount are kept as strings
            // so the server's decimal text is carried without floating-point rounding. Any
            // arithmetic on them should parse with the invariant culture.
            Total = total;
            ExecutedBefore = executedBefore;
            Cumulative = cumulative;
            EffectiveQty = effectiveQty;
            Rate = rate;
            Amount = amount;
            // The optional members are stored as Option wrappers rather than plain values, so
            // whether a value was supplied is kept apart from the value itself. From here on, each
            // public setter wraps whatever it is given, null included, and marks the value as
            // supplied.
            NodeIdOption = nodeId;
            // Lock, Breach and Returned are plain nullable references, not Option wrappers, so for
            // these three a null cannot be told apart from "not sent".
            Lock = @lock;
            Breach = breach;
            Returned = returned;
            // ArchivedAt reaches this model only from the server side, which sets it when the
            // branch is discarded. The client gets no behaviour from it here beyond carrying and
            // printing it.
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            // BeforeCommencement is expected only on a cover-measurement Sheet. Where it is set,
            // the executed-before subtotal is treated as zero when totalling, and where it is
            // unset, ExecutedBefore stands as sent.
            BeforeCommencementOption = beforeCommencement;
            // Endorsement can be absent on a Sheet that was otherwise read whole. Readers must
            // treat a missing summary as "no summary available" and not as "no rule failed".
            EndorsementOption = endorsement;
            // Awaiting and FormulaKey fill opposite cases. FormulaKey is carried where the formula
            // is fixed, and Awaiting is carried for a MANUAL BQ item, so code showing a key should
            // check both rather than rebuild one from Formula.
            AwaitingOption = awaiting;
            DutiesOption = duties;
            // UnitOver and UnitLabel travel together and are present only when the entered unit
            // differs from the item's unit. When both are absent, the units agree.
            UnitOverOption = unitOver;
            FormulaKeyOption = formulaKey;
            UnitLabelOption = unitLabel;
            // SelfApproved is a tri-state value. True means the same user drafted and checked the
            // sheet, false means they did not, and null means the value was not reported.
            SelfApprovedOption = selfApproved;
            // Stages, when present, is ordered oldest first, and each entry is a snapshot of the
            // sheet at that stage. Appending or reordering entries on the client would break that
            // order.
            StagesOption = stages;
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
        /// Gets or Sets Status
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
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public List<SheetLine> Lines { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [JsonPropertyName("total")]
        public string Total { get; set; }

        /// <summary>
        /// Gets or Sets ExecutedBefore
        /// </summary>
        [JsonPropertyName("executedBefore")]
        public string ExecutedBefore { get; set; }

        /// <summary>
        /// Gets or Sets Cumulative
        /// </summary>
        [JsonPropertyName("cumulative")]
        public string Cumulative { get; set; }

        /// <summary>
        /// Gets or Sets EffectiveQty
        /// </summary>
        [JsonPropertyName("effectiveQty")]
        public string EffectiveQty { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets NodeId
        /// </summary>
        [JsonPropertyName("nodeId")]
        public string NodeId { get { return this.NodeIdOption.Value; } set { this.NodeIdOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock Lock { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Gets or Sets Returned
        /// </summary>
        [JsonPropertyName("returned")]
        public SheetReturn Returned { get; set; }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Set once the Sheet&#39;s branch is discarded (3.19.36 BRANCH_DISCARDED closes lock.archived so the readable fence — and thereby the breach — releases), by the TraceArchiveJob core transition. The accumulation side stops on narrowing alone: the Sheet stays READ_ONLY and is retained, so this stamp is purely the breach dimension&#39;s release. Archival removes the breach&#39;s exclusion (PMA 1: one operative breach at the alley); the cross-branch conflict that triggered the restriction is the caller&#39;s to resolve on the live ledger.
        /// </summary>
        /// <value>Set once the Sheet&#39;s branch is discarded (3.19.36 BRANCH_DISCARDED closes lock.archived so the readable fence — and thereby the breach — releases), by the TraceArchiveJob core transition. The accumulation side stops on narrowing alone: the Sheet stays READ_ONLY and is retained, so this stamp is purely the breach dimension&#39;s release. Archival removes the breach&#39;s exclusion (PMA 1: one operative breach at the alley); the cross-branch conflict that triggered the restriction is the caller&#39;s to resolve on the live ledger.</value>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption.Value; } set { this.ArchivedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption.Value; } set { this.AllowedOption = new Option<Allowed>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> BeforeCommencementOption { get; private set; }

        /// <summary>
        /// Reads as 3.16.26 &#x60;quantityBasis: &#x27;BEFORE_COMMENCEMENT&#x27;&#x60; (*shared/quantities.ts*). Present only for a cover-measurement Sheet (&#x60;MeasurementBookSheet.quantityBasis&#x60;), which may take a quantity of process executed before the Project Commencement Date; always absent on the work-return side, whose start check holds to the PCD (3.16.7 N13). Consumed by the 3.16.22 &#x27;Executed before&#x27; basis at the totalling: where set, the cover quantity computes against a zeroed executed-before subtotal, the prefix being pre-PCD and pertaining to no period (3.16.26); where unset, the working 3.16.3 As-Measured prefix stands.
        /// </summary>
        /// <value>Reads as 3.16.26 &#x60;quantityBasis: &#x27;BEFORE_COMMENCEMENT&#x27;&#x60; (*shared/quantities.ts*). Present only for a cover-measurement Sheet (&#x60;MeasurementBookSheet.quantityBasis&#x60;), which may take a quantity of process executed before the Project Commencement Date; always absent on the work-return side, whose start check holds to the PCD (3.16.7 N13). Consumed by the 3.16.22 &#x27;Executed before&#x27; basis at the totalling: where set, the cover quantity computes against a zeroed executed-before subtotal, the prefix being pre-PCD and pertaining to no period (3.16.26); where unset, the working 3.16.3 As-Measured prefix stands.</value>
        [JsonPropertyName("beforeCommencement")]
        public DateOnly? BeforeCommencement { get { return this.BeforeCommencementOption.Value; } set { this.BeforeCommencementOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SheetEndorsement> EndorsementOption { get; private set; }

        /// <summary>
        /// 3.19.25 — Validation summary: the per-rule outcome for a Sheet not &#x27;Validating&#x27;, materialised where that outcome is already evaluated (submit, revert, approve). Absent while a decision is awaited and for history archived before this read existed (forward-migration). Not on List — the breach tray needs it only for the selected row, which &#x27;Get Sheet by Id&#x27; returns whole (3.16.11).
        /// </summary>
        /// <value>3.19.25 — Validation summary: the per-rule outcome for a Sheet not &#x27;Validating&#x27;, materialised where that outcome is already evaluated (submit, revert, approve). Absent while a decision is awaited and for history archived before this read existed (forward-migration). Not on List — the breach tray needs it only for the selected row, which &#x27;Get Sheet by Id&#x27; returns whole (3.16.11).</value>
        [JsonPropertyName("endorsement")]
        public SheetEndorsement Endorsement { get { return this.EndorsementOption.Value; } set { this.EndorsementOption = new Option<SheetEndorsement>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> AwaitingOption { get; private set; }

        /// <summary>
        /// 3.15.6 — the formula key the process sub-form is to show for a MANUAL BQ item: the clicked leaf&#x27;s own key, or its 3.15.4 nearest-ancestor resolution; absent where the BQ names its method and the shown key is formula.key. Supplied by the server, not measured client-side.
        /// </summary>
        /// <value>3.15.6 — the formula key the process sub-form is to show for a MANUAL BQ item: the clicked leaf&#x27;s own key, or its 3.15.4 nearest-ancestor resolution; absent where the BQ names its method and the shown key is formula.key. Supplied by the server, not measured client-side.</value>
        [JsonPropertyName("awaiting")]
        public string Awaiting { get { return this.AwaitingOption.Value; } set { this.AwaitingOption = new Option<string>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SheetDuties> DutiesOption { get; private set; }

        /// <summary>
        /// 3.16.33 — the caller&#x27;s role on this Sheet, same evaluation as allowed but per operation: STAMP_DRAFTING (is the Measurer) and STAMP_CHECK (holds both roles). Absent on the ledger side, where no stamp operation exists (3.16.6).
        /// </summary>
        /// <value>3.16.33 — the caller&#x27;s role on this Sheet, same evaluation as allowed but per operation: STAMP_DRAFTING (is the Measurer) and STAMP_CHECK (holds both roles). Absent on the ledger side, where no stamp operation exists (3.16.6).</value>
        [JsonPropertyName("duties")]
        public SheetDuties Duties { get { return this.DutiesOption.Value; } set { this.DutiesOption = new Option<SheetDuties>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SheetUnitOver> UnitOverOption { get; private set; }

        /// <summary>
        /// 3.16.31 — the unit entered at write, reported only where it differs from item.unit; the dimensionality check records it when unequal and measures the Client&#x27;s unit. Absent where the units agree.
        /// </summary>
        /// <value>3.16.31 — the unit entered at write, reported only where it differs from item.unit; the dimensionality check records it when unequal and measures the Client&#x27;s unit. Absent where the units agree.</value>
        [JsonPropertyName("unitOver")]
        public SheetUnitOver UnitOver { get { return this.UnitOverOption.Value; } set { this.UnitOverOption = new Option<SheetUnitOver>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> FormulaKeyOption { get; private set; }

        /// <summary>
        /// 3.16.49 — the formula key: server-resolved (3.16.44) from the item&#x27;s bound formula, carried where fixed (formula.key not MANUAL) and absent under Manual BQ where the Measurer chooses at write (3.16.45) — that chosen key rides the 3.12.11 process&#x27;s readFormula like any other. Client does not reconstruct from formula (3.16.15).
        /// </summary>
        /// <value>3.16.49 — the formula key: server-resolved (3.16.44) from the item&#x27;s bound formula, carried where fixed (formula.key not MANUAL) and absent under Manual BQ where the Measurer chooses at write (3.16.45) — that chosen key rides the 3.12.11 process&#x27;s readFormula like any other. Client does not reconstruct from formula (3.16.15).</value>
        [JsonPropertyName("formulaKey")]
        public string FormulaKey { get { return this.FormulaKeyOption.Value; } set { this.FormulaKeyOption = new Option<string>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitLabelOption { get; private set; }

        /// <summary>
        /// 3.16.32 — the unit label as entered, echoed alongside unitOver; absent where units agree.
        /// </summary>
        /// <value>3.16.32 — the unit label as entered, echoed alongside unitOver; absent where units agree.</value>
        [JsonPropertyName("unitLabel")]
        public string UnitLabel { get { return this.UnitLabelOption.Value; } set { this.UnitLabelOption = new Option<string>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SelfApprovedOption { get; private set; }

        /// <summary>
        /// 3.16.38 — true if the sheet was self-approved (same user drafted and checked)
        /// </summary>
        /// <value>3.16.38 — true if the sheet was self-approved (same user drafted and checked)</value>
        [JsonPropertyName("selfApproved")]
        public bool? SelfApproved { get { return this.SelfApprovedOption.Value; } set { this.SelfApprovedOption = new Option<bool?>(value); } }

        /// <summary>
        /// Gets the underlying Option object
        /// </summary>
        /// <returns></returns>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<SheetStage>> StagesOption { get; private set; }

        /// <summary>
        /// 3.16.26 — accumulating stages, oldest first; each carries the sheet as it stood at that moment.
        /// </summary>
        /// <value>3.16.26 — accumulating stages, oldest first; each carries the sheet as it stood at that moment.</value>
        [JsonPropertyName("stages")]
        public List<SheetStage> Stages { get { return this.StagesOption.Value; } set { this.StagesOption = new Option<List<SheetStage>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every property is printed, including the optional ones. An unset option and an
            // explicit null both print as an empty value after the label, so this text cannot tell
            // the two apart. Lines and Stages print as their list objects, not as their contents.
            StringBuilder sb = new StringBuilder();
            sb.Append("class Sheet {\n");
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
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  Total: ").Append(Total).Append("\n");
            sb.Append("  ExecutedBefore: ").Append(ExecutedBefore).Append("\n");
            sb.Append("  Cumulative: ").Append(Cumulative).Append("\n");
            sb.Append("  EffectiveQty: ").Append(EffectiveQty).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  NodeId: ").Append(NodeId).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("  Returned: ").Append(Returned).Append("\n");
            // ArchivedAt, BeforeCommencement and SelfApproved are nullable, and a null value
            // appends nothing after the label.
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  BeforeCommencement: ").Append(BeforeCommencement).Append("\n");
            sb.Append("  Endorsement: ").Append(Endorsement).Append("\n");
            sb.Append("  Awaiting: ").Append(Awaiting).Append("\n");
            sb.Append("  Duties: ").Append(Duties).Append("\n");
            sb.Append("  UnitOver: ").Append(UnitOver).Append("\n");
            sb.Append("  FormulaKey: ").Append(FormulaKey).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
            sb.Append("  SelfApproved: ").Append(SelfApproved).Append("\n");
            sb.Append("  Stages: ").Append(Stages).Append("\n");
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
            // Each length check runs only when the value is non-null. A null Id produces no result
            // from this method, so a missing required identifier is not reported here. Only the
            // empty string fails, because its length is 0.
            if (Id != null)
            {
                if (this.Id.Length < 1)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
                }
            }

            // ProjectId follows the same rule as Id: null is skipped, and "" yields one result
            // naming ProjectId.
            if (ProjectId != null)
            {
                if (this.ProjectId.Length < 1)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
                }
            }

            // ItemCode follows the same rule: null is skipped, and "" yields one result naming
            // ItemCode.
            if (ItemCode != null)
            {
                if (this.ItemCode.Length < 1)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ItemCode, length must be greater than 1.", new [] { "ItemCode" });
                }
            }

            // Total (string) pattern
            if (Total != null)
            {
                // The quantity pattern allows an optional minus sign, one or more digits, then an
                // optional dot followed by at least one digit. "12", "-3.5" and "0.125" pass.
                // ".5", "5.", "+5", "1e3" and "1,5" fail. The separator is always a dot, whatever
                // the culture, so a quantity must never be formatted with the current culture
                // before it is set here.
                Regex regexTotal = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexTotal.Match(Total).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Total, must match a pattern of " + regexTotal, new [] { "Total" });
                }
            }

            // ExecutedBefore (string) pattern
            if (ExecutedBefore != null)
            {
                // ExecutedBefore uses the same decimal pattern as Total, so a zeroed
                // executed-before value must be sent as a digit string such as "0", not as an
                // empty string, because an empty string fails the pattern.
                Regex regexExecutedBefore = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexExecutedBefore.Match(ExecutedBefore).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ExecutedBefore, must match a pattern of " + regexExecutedBefore, new [] { "ExecutedBefore" });
                }
            }

            // Cumulative (string) pattern
            if (Cumulative != null)
            {
                // Cumulative uses the same decimal pattern. Only the format is checked here, so a
                // Cumulative that is not Total plus ExecutedBefore still passes validation.
                Regex regexCumulative = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexCumulative.Match(Cumulative).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Cumulative, must match a pattern of " + regexCumulative, new [] { "Cumulative" });
                }
            }

            // EffectiveQty (string) pattern
            if (EffectiveQty != null)
            {
                // EffectiveQty uses the same decimal pattern. As with the other quantity fields, a
                // null value skips the check entirely rather than failing it.
                Regex regexEffectiveQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexEffectiveQty.Match(EffectiveQty).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EffectiveQty, must match a pattern of " + regexEffectiveQty, new [] { "EffectiveQty" });
                }
            }

            // Rate (string) pattern
            if (Rate != null)
            {
                // Rate takes only whole numbers with an optional leading minus, with no decimal
                // part, unlike the quantity fields above. "12" passes, but "12.50" and "12.0"
                // fail, so any rate carried in a fractional unit has to reach this model already
                // scaled to an integer string.
                Regex regexRate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexRate.Match(Rate).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
                }
            }

            // Amount (string) pattern
            if (Amount != null)
            {
                // Amount follows the same integer-only rule as Rate. "-4500" passes and "4500.00"
                // fails. Validation does not check whether Amount agrees with Rate and
                // EffectiveQty; each field is checked only on its own format.
                Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAmount.Match(Amount).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
                }
            }

            // NodeId (string) minLength
            if (NodeId != null)
            {
                if (this.NodeId.Length < 1)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for NodeId, length must be greater than 1.", new [] { "NodeId" });
                }
            }

            // FormulaKey (string) maxLength
            if(this.FormulaKey != null && this.FormulaKey.Length > 32)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FormulaKey, length must be less than 32.", new[] { "FormulaKey" });
            }

            // FormulaKey (string) minLength
            if(this.FormulaKey != null && this.FormulaKey.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FormulaKey, length must be greater than 1.", new[] { "FormulaKey" });
            }

            // Results are produced lazily, in field order. A caller that stops at the first result
            // sees only the earliest failing field, and a caller that enumerates everything can
            // receive several results for one Sheet.
            yield break;
        }
    }

}
