using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Variation
/// </summary>
public class Variation : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Variation" /> class.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="ref"></param>
    /// <param name="projectId"></param>
    /// <param name="itemCode"></param>
    /// <param name="fromSheet"></param>
    /// <param name="qty"></param>
    /// <param name="unit"></param>
    /// <param name="status"></param>
    /// <param name="reason"></param>
    /// <param name="justification"></param>
    /// <param name="chain"></param>
    /// <param name="approvedQty"></param>
    /// <param name="rate"></param>
    /// <param name="value"></param>
    /// <param name="decidedBy"></param>
    /// <param name="decidedOn"></param>
    /// <param name="decisionNote"></param>
    /// <param name="kind"></param>
    /// <param name="reverses"></param>
    /// <param name="reversedBy"></param>
    /// <param name="oldRate"></param>
    /// <param name="newRate"></param>
    /// <param name="raisedBy"></param>
    /// <param name="archivedAt"></param>
    /// <param name="allowed"></param>
    /// <param name="selfApproved"></param>
    /// <param name="orderedOn"></param>
    /// <param name="groupRef"></param>
    /// <param name="unitLabel"></param>
    [JsonConstructor]
    public Variation(string id, string @ref, string projectId, string itemCode, string fromSheet, string qty, Unit unit, VariationStatus status, VariationReason reason, string justification, List<ApprovalStep> chain, string? approvedQty = null, string? rate = null, string? value = null, string? decidedBy = null, DateOnly? decidedOn = null, string? decisionNote = null, Option<VariationKind?> kind = default, Option<string?> reverses = default, Option<string?> reversedBy = default, Option<string?> oldRate = default, Option<string?> newRate = default, Option<string?> raisedBy = default, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<bool?> selfApproved = default, Option<DateOnly?> orderedOn = default, Option<string?> groupRef = default, Option<string?> unitLabel = default)
    {
        // The required values are stored as given, with no null checks; only the converter's
        // reader enforces presence.
        Id = id;
        Ref = @ref;
        ProjectId = projectId;
        ItemCode = itemCode;
        FromSheet = fromSheet;
        Qty = qty;
        Unit = unit;
        Status = status;
        Reason = reason;
        Justification = justification;
        Chain = chain;
        ApprovedQty = approvedQty;
        Rate = rate;
        Value = value;
        DecidedBy = decidedBy;
        DecidedOn = decidedOn;
        DecisionNote = decisionNote;
        // The Option fields keep "never set" apart from "set to null". The setters below always
        // mark a field as set, even when the value is null.
        KindOption = kind;
        ReversesOption = reverses;
        ReversedByOption = reversedBy;
        OldRateOption = oldRate;
        NewRateOption = newRate;
        RaisedByOption = raisedBy;
        ArchivedAtOption = archivedAt;
        AllowedOption = allowed;
        SelfApprovedOption = selfApproved;
        OrderedOnOption = orderedOn;
        GroupRefOption = groupRef;
        UnitLabelOption = unitLabel;
    }
    
    /// <summary>
    /// Gets or Sets Unit
    /// </summary>
    [JsonPropertyName("unit")]
    public Unit Unit { get; set; }

    /// <summary>
    /// Gets or Sets Status
    /// </summary>
    [JsonPropertyName("status")]
    public VariationStatus Status { get; set; }

    /// <summary>
    /// Gets or Sets Reason
    /// </summary>
    [JsonPropertyName("reason")]
    public VariationReason Reason { get; set; }

    /// <summary>
    /// Used to track the state of Kind
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<VariationKind?> KindOption { get; private set; }

    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public VariationKind? Kind { get { return this.KindOption.Value; } set { this.KindOption = new(value); } }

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
    /// Topic sheet the item listing actually lives under (originating only).
    /// </summary>
    /// <value>Topic sheet the item listing actually lives under (originating only).</value>
    [JsonPropertyName("fromSheet")]
    public string FromSheet { get; set; }

    /// <summary>
    /// Gets or Sets Qty
    /// </summary>
    [JsonPropertyName("qty")]
    public string Qty { get; set; }

    /// <summary>
    /// Gets or Sets Justification
    /// </summary>
    [JsonPropertyName("justification")]
    public string Justification { get; set; }

    /// <summary>
    /// Gets or Sets Chain
    /// </summary>
    [JsonPropertyName("chain")]
    public List<ApprovalStep> Chain { get; set; }

    /// <summary>
    /// Gets or Sets ApprovedQty
    /// </summary>
    [JsonPropertyName("approvedQty")]
    public string? ApprovedQty { get; set; }

    /// <summary>
    /// Gets or Sets Rate
    /// </summary>
    [JsonPropertyName("rate")]
    public string? Rate { get; set; }

    /// <summary>
    /// Gets or Sets Value
    /// </summary>
    [JsonPropertyName("value")]
    public string? Value { get; set; }

    /// <summary>
    /// Gets or Sets DecidedBy
    /// </summary>
    [JsonPropertyName("decidedBy")]
    public string? DecidedBy { get; set; }

    /// <summary>
    /// Gets or Sets DecidedOn
    /// </summary>
    [JsonPropertyName("decidedOn")]
    public DateOnly? DecidedOn { get; set; }

    /// <summary>
    /// Gets or Sets DecisionNote
    /// </summary>
    [JsonPropertyName("decisionNote")]
    public string? DecisionNote { get; set; }

    /// <summary>
    /// Used to track the state of Reverses
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ReversesOption { get; private set; }

    /// <summary>
    /// Gets or Sets Reverses
    /// </summary>
    [JsonPropertyName("reverses")]
    public string? Reverses { get { return this.ReversesOption.Value; } set { this.ReversesOption = new(value); } }

    /// <summary>
    /// Used to track the state of ReversedBy
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ReversedByOption { get; private set; }

    /// <summary>
    /// Gets or Sets ReversedBy
    /// </summary>
    [JsonPropertyName("reversedBy")]
    public string? ReversedBy { get { return this.ReversedByOption.Value; } set { this.ReversedByOption = new(value); } }

    /// <summary>
    /// Used to track the state of OldRate
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> OldRateOption { get; private set; }

    /// <summary>
    /// Gets or Sets OldRate
    /// </summary>
    [JsonPropertyName("oldRate")]
    public string? OldRate { get { return this.OldRateOption.Value; } set { this.OldRateOption = new(value); } }

    /// <summary>
    /// Used to track the state of NewRate
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> NewRateOption { get; private set; }

    /// <summary>
    /// Gets or Sets NewRate
    /// </summary>
    [JsonPropertyName("newRate")]
    public string? NewRate { get { return this.NewRateOption.Value; } set { this.NewRateOption = new(value); } }

    /// <summary>
    /// Used to track the state of RaisedBy
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> RaisedByOption { get; private set; }

    /// <summary>
    /// Gets or Sets RaisedBy
    /// </summary>
    [JsonPropertyName("raisedBy")]
    public string? RaisedBy { get { return this.RaisedByOption.Value; } set { this.RaisedByOption = new(value); } }

    /// <summary>
    /// Set when the row is archive-deleted; null when live.
    /// </summary>
    /// <value>Set when the row is archive-deleted; null when live.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

    /// <summary>
    /// Set when the row is archive-deleted; null when live.
    /// </summary>
    /// <value>Set when the row is archive-deleted; null when live.</value>
    [JsonPropertyName("archivedAt")]
    public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption.Value; } set { this.ArchivedAtOption = new(value); } }

    /// <summary>
    /// Used to track the state of Allowed
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<Allowed?> AllowedOption { get; private set; }

    /// <summary>
    /// Indicative next actions for the caller&#39;s role on this variation, per the project&#39;s configured approval chain. A UI should treast these as advisory — the server still enforces permissions. Not persisted.
    /// </summary>
    /// <value>Indicative next actions for the caller&#39;s role on this variation, per the project&#39;s configured approval chain. A UI should treast these as advisory — the server still enforces permissions. Not persisted.</value>
    [JsonPropertyName("allowed")]
    public Allowed? Allowed { get { return this.AllowedOption.Value; } set { this.AllowedOption = new(value); } }

    /// <summary>
    /// True when the creator is in the current step&#39;s role — the substrate&#39;s first-writer dedup let them use that step&#39;s tool without a second person. The UI should show a subtle indicator when this is on. Not persisted.
    /// </summary>
    /// <value>True when the creator is in the current step&#39;s role — the substrate&#39;s first-writer dedup let them use that step&#39;s tool without a second person. The UI should show a subtle indicator when this is on. Not persisted.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> SelfApprovedOption { get; private set; }

    /// <summary>
    /// True when the creator is in the current step&#39;s role — the substrate&#39;s first-writer dedup let them use that step&#39;s tool without a second person. The UI should show a subtle indicator when this is on. Not persisted.
    /// </summary>
    /// <value>True when the creator is in the current step&#39;s role — the substrate&#39;s first-writer dedup let them use that step&#39;s tool without a second person. The UI should show a subtle indicator when this is on. Not persisted.</value>
    [JsonPropertyName("selfApproved")]
    public bool? SelfApproved { get { return this.SelfApprovedOption.Value; } set { this.SelfApprovedOption = new(value); } }

    /// <summary>
    /// Production/Orders only — the price date the design is done on.
    /// </summary>
    /// <value>Production/Orders only — the price date the design is done on.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DateOnly?> OrderedOnOption { get; private set; }

    /// <summary>
    /// Production/Orders only — the price date the design is done on.
    /// </summary>
    /// <value>Production/Orders only — the price date the design is done on.</value>
    [JsonPropertyName("orderedOn")]
    public DateOnly? OrderedOn { get { return this.OrderedOnOption.Value; } set { this.OrderedOnOption = new(value); } }

    /// <summary>
    /// Used to track the state of GroupRef
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> GroupRefOption { get; private set; }

    /// <summary>
    /// Created-group id — present on the created orders after a production approval. Lets a UI link order → source variation → created group in one hop (s1c5 traceability).
    /// </summary>
    /// <value>Created-group id — present on the created orders after a production approval. Lets a UI link order → source variation → created group in one hop (s1c5 traceability).</value>
    [JsonPropertyName("groupRef")]
    public string? GroupRef { get { return this.GroupRefOption.Value; } set { this.GroupRefOption = new(value); } }

    /// <summary>
    /// Used to track the state of UnitLabel
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> UnitLabelOption { get; private set; }

    /// <summary>
    /// Display label for the unit, resolved from project_unit_types. Older rows fall back to the item_unit enum names (’m3’/’mt2’). Read-only — UI should treat as advisory.
    /// </summary>
    /// <value>Display label for the unit, resolved from project_unit_types. Older rows fall back to the item_unit enum names (’m3’/’mt2’). Read-only — UI should treat as advisory.</value>
    [JsonPropertyName("unitLabel")]
    public string? UnitLabel { get { return this.UnitLabelOption.Value; } set { this.UnitLabelOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Each value is appended with its own ToString. Chain prints the list type, not its steps,
        // and nulls print as empty.
        StringBuilder sb = new StringBuilder();
        sb.Append("class Variation {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  Ref: ").Append(Ref).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
        sb.Append("  FromSheet: ").Append(FromSheet).Append("\n");
        sb.Append("  Qty: ").Append(Qty).Append("\n");
        sb.Append("  Unit: ").Append(Unit).Append("\n");
        sb.Append("  Status: ").Append(Status).Append("\n");
        sb.Append("  Reason: ").Append(Reason).Append("\n");
        sb.Append("  Justification: ").Append(Justification).Append("\n");
        sb.Append("  Chain: ").Append(Chain).Append("\n");
        sb.Append("  ApprovedQty: ").Append(ApprovedQty).Append("\n");
        sb.Append("  Rate: ").Append(Rate).Append("\n");
        sb.Append("  Value: ").Append(Value).Append("\n");
        sb.Append("  DecidedBy: ").Append(DecidedBy).Append("\n");
        sb.Append("  DecidedOn: ").Append(DecidedOn).Append("\n");
        sb.Append("  DecisionNote: ").Append(DecisionNote).Append("\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Reverses: ").Append(Reverses).Append("\n");
        sb.Append("  ReversedBy: ").Append(ReversedBy).Append("\n");
        sb.Append("  OldRate: ").Append(OldRate).Append("\n");
        sb.Append("  NewRate: ").Append(NewRate).Append("\n");
        sb.Append("  RaisedBy: ").Append(RaisedBy).Append("\n");
        sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
        sb.Append("  Allowed: ").Append(Allowed).Append("\n");
        sb.Append("  SelfApproved: ").Append(SelfApproved).Append("\n");
        sb.Append("  OrderedOn: ").Append(OrderedOn).Append("\n");
        sb.Append("  GroupRef: ").Append(GroupRef).Append("\n");
        sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// Length and pattern checks run only on non-null values; whether a required field is null is
    /// left to the converter.
    /// </summary>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // A length below 1 means an empty string. The "greater than 1" text overstates it, so a
        // one-character value passes.
        if (Id != null && Id.Length < 1)
            yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new[] { "Id" });

        if (ProjectId != null && ProjectId.Length < 1)
            yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });

        if (ItemCode != null && ItemCode.Length < 1)
            yield return new ValidationResult("Invalid value for ItemCode, length must be greater than 1.", new[] { "ItemCode" });

        if (FromSheet != null && FromSheet.Length < 1)
            yield return new ValidationResult("Invalid value for FromSheet, length must be greater than 1.", new[] { "FromSheet" });

        // Qty (string) pattern
        Regex QtyRegex = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
        // Qty and ApprovedQty are decimal strings with an optional minus sign and optional
        // fraction digits. For example, "-12.5" and "3" match, while "3." and ".5" do not.
        if (Qty != null && !QtyRegex.Match(Qty).Success)
            yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + QtyRegex, new [] { "Qty" });

        // ApprovedQty (string) pattern
        Regex ApprovedQtyRegex = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
        if (ApprovedQty != null && !ApprovedQtyRegex.Match(ApprovedQty).Success)
            yield return new ValidationResult("Invalid value for ApprovedQty, must match a pattern of " + ApprovedQtyRegex, new [] { "ApprovedQty" });

        // Rate (string) pattern
        Regex RateRegex = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        // Rate, Value, OldRate and NewRate must be whole numbers with an optional minus sign.
        // "1500" and "-20" match, but "12.50" fails.
        if (Rate != null && !RateRegex.Match(Rate).Success)
            yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + RateRegex, new [] { "Rate" });

        // Value (string) pattern
        Regex ValueRegex = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        if (Value != null && !ValueRegex.Match(Value).Success)
            yield return new ValidationResult("Invalid value for Value, must match a pattern of " + ValueRegex, new [] { "Value" });

        if (Reverses != null && Reverses.Length < 1)
            yield return new ValidationResult("Invalid value for Reverses, length must be greater than 1.", new[] { "Reverses" });

        // OldRate (string) pattern
        Regex OldRateRegex = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        // Reads the Option's value directly; an unset option has a null value, so it is skipped
        // just like an explicit null.
        if (this.OldRateOption.Value != null && !OldRateRegex.Match(this.OldRateOption.Value).Success)
            yield return new ValidationResult("Invalid value for OldRate, must match a pattern of " + OldRateRegex, new [] { "OldRate" });

        // NewRate (string) pattern
        Regex NewRateRegex = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
        if (this.NewRateOption.Value != null && !NewRateRegex.Match(this.NewRateOption.Value).Success)
            yield return new ValidationResult("Invalid value for NewRate, must match a pattern of " + NewRateRegex, new [] { "NewRate" });

        // The limit is inclusive: a GroupRef of exactly 80 characters passes, and 81 fails.
        if (GroupRef != null && GroupRef.Length > 80)
            yield return new ValidationResult("Invalid value for GroupRef, length must be less than 80.", new[] { "GroupRef" });
    }
}
