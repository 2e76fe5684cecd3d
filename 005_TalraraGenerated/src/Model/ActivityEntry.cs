namespace Talrara.Generated.Model;

using System;

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using Talrara.Generated.Model;


/// <summary>
/// ActivityEntry
/// </summary>
public partial class ActivityEntry : IValidatableObject
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivityEntry" /> class.
    /// </summary>
    [JsonConstructor]
    public ActivityEntry(string id, DateTimeOffset at, string actor, ActivityAction action, NavTarget target, string projectId = default, string @ref = default, string from = default, string to = default, string amount = default, string qty = default, Option<string?> note = default, Option<bool?> selfApproved = default, Option<DateTimeOffset?> enteredAt = default)
    {
        // The first five arguments carry no null check here; ActivityEntryJsonConverter enforces
        // them when reading and writing.
        Id = id;
        At = at;
        Actor = actor;
        Action = action;
        Target = target;
        ProjectId = projectId;
        Ref = @ref;
        From = from;
        To = to;
        Amount = amount;
        Qty = qty;
        // Note, SelfApproved and EnteredAt are kept as Option so "absent" and "present" stay
        // distinct; the writer omits only unset ones.
        NoteOption = note;
        SelfApprovedOption = selfApproved;
        EnteredAtOption = enteredAt;
    }        

    /// <summary>
    /// Gets or Sets Action
    /// </summary>
    [JsonPropertyName("action")]
    public ActivityAction Action { get; set; }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public string Id { get; set; }

    /// <summary>
    /// Gets or Sets At
    /// </summary>
    [JsonPropertyName("at")]
    public DateTimeOffset At { get; set; }

    /// <summary>
    /// Gets or Sets Actor
    /// </summary>
    [JsonPropertyName("actor")]
    public string Actor { get; set; }

    /// <summary>
    /// Gets or Sets Target
    /// </summary>
    [JsonPropertyName("target")]
    public NavTarget Target { get; set; }

    /// <summary>
    /// Gets or Sets ProjectId
    /// </summary>
    [JsonPropertyName("projectId")]
    public string ProjectId { get; set; }

    /// <summary>
    /// Gets or Sets Ref
    /// </summary>
    [JsonPropertyName("ref")]
    public string Ref { get; set; }

    /// <summary>
    /// Gets or Sets From
    /// </summary>
    [JsonPropertyName("from")]
    public string From { get; set; }

    /// <summary>
    /// Gets or Sets To
    /// </summary>
    [JsonPropertyName("to")]
    public string To { get; set; }

    /// <summary>
    /// Gets or Sets Amount
    /// </summary>
    [JsonPropertyName("amount")]
    public string Amount { get; set; }

    /// <summary>
    /// Gets or Sets Qty
    /// </summary>
    [JsonPropertyName("qty")]
    public string Qty { get; set; }

    /// <summary>
    /// Used to track the state of Note
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> NoteOption { get; private set; }

    /// <summary>
    /// Gets or Sets Note
    /// </summary>
    [JsonPropertyName("note")]
    public string? Note { get => this.NoteOption; set => this.NoteOption = new(value); }

    /// <summary>
    /// Used to track the state of SelfApproved
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> SelfApprovedOption { get; private set; }

    /// <summary>
    /// Gets or Sets SelfApproved
    /// </summary>
    [JsonPropertyName("selfApproved")]
    public bool? SelfApproved { get => this.SelfApprovedOption; set => this.SelfApprovedOption = new(value); }

    /// <summary>
    /// Used to track the state of EnteredAt
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DateTimeOffset?> EnteredAtOption { get; private set; }

    /// <summary>
    /// Gets or Sets EnteredAt
    /// </summary>
    [JsonPropertyName("enteredAt")]
    public DateTimeOffset? EnteredAt { get => this.EnteredAtOption; set => this.EnteredAtOption = new(value); }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Note, SelfApproved and EnteredAt go through their getters, so an unset Option prints as
        // empty.
        var sb = new StringBuilder();
        sb.Append("class ActivityEntry {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  At: ").Append(At).Append("\n");
        sb.Append("  Actor: ").Append(Actor).Append("\n");
        sb.Append("  Action: ").Append(Action).Append("\n");
        sb.Append("  Target: ").Append(Target).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  Ref: ").Append(Ref).Append("\n");
        sb.Append("  From: ").Append(From).Append("\n");
        sb.Append("  To: ").Append(To).Append("\n");
        sb.Append("  Amount: ").Append(Amount).Append("\n");
        sb.Append("  Qty: ").Append(Qty).Append("\n");
        sb.Append("  Note: ").Append(Note).Append("\n");
        sb.Append("  SelfApproved: ").Append(SelfApproved).Append("\n");
        sb.Append("  EnteredAt: ").Append(EnteredAt).Append("\n");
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
        // A length below 1 means only the empty string fails; any non-empty Id passes.
        if (this.Id != null && this.Id.Length < 1)
        {
            yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
        }

        if (this.ProjectId != null && this.ProjectId.Length < 1)
        {
            yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
        }

        // Up to 60 characters pass; 61 or more fail, despite the message saying "less than 60".
        if (this.From != null && this.From.Length > 60)
        {
            yield return new ValidationResult("Invalid value for From, length must be less than 60.", new [] { "From" });
        }

        if (this.To != null && this.To.Length > 60)
        {
            yield return new ValidationResult("Invalid value for To, length must be less than 60.", new [] { "To" });
        }

        // Amount (string) pattern
        Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
        if (this.Amount != null && !regexAmount.Match(this.Amount).Success)
        {
            yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
        }

        // Qty (string) pattern
        Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
        if (this.Qty != null && !regexQty.Match(this.Qty).Success)
        {
            yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
        }

        // Null Amount or Qty skips the pattern checks, so only present strings are checked.
        yield break;
    }
}
