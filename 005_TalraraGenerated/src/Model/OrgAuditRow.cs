/*
 * Holds one audit entry as exchanged over JSON. It has seven required members taken straight from
 * the constructor and six optional ones, each backed by an Option that records whether a value was
 * ever given, separately from whether that value is null. The optional properties read through
 * their Option and replace it on every set, so OrgAuditRowJsonConverter can leave out members
 * never set and write explicit nulls for set ones. ToString renders every member for display, and
 * Validate reports string members whose length goes past their limit.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OrgAuditRow
    /// </summary>
    public class OrgAuditRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrgAuditRow" /> class.
        /// </summary>
        [JsonConstructor]
        public OrgAuditRow(string id, DateTimeOffset at, string actorKind, string actorLabel, string action, string family, string outcome, Option<Guid?> actorId = default, Option<string?> targetKind = default, Option<string?> targetLabel = default, Option<string?> reason = default, Option<Dictionary<string, object?>?> before = default, Option<Dictionary<string, object?>?> after = default)
        {
            // Required values are stored without null checks. Nulls passed here are accepted and
            // are rejected only when OrgAuditRowJsonConverter writes the row, while Validate skips
            // null members.
            Id = id;
            At = at;
            ActorKind = actorKind;
            ActorLabel = actorLabel;
            Action = action;
            Family = family;
            Outcome = outcome;
            // Options are stored as passed. Leaving an argument at default keeps that member
            // unset, so it is left out on write, while passing an Option that holds null marks it
            // set, so it is written as an explicit null.
            ActorIdOption = actorId;
            TargetKindOption = targetKind;
            TargetLabelOption = targetLabel;
            ReasonOption = reason;
            BeforeOption = before;
            AfterOption = after;
        }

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
        /// Gets or Sets ActorKind
        /// </summary>
        [JsonPropertyName("actorKind")]
        public string ActorKind { get; set; }

        /// <summary>
        /// Gets or Sets ActorLabel
        /// </summary>
        [JsonPropertyName("actorLabel")]
        public string ActorLabel { get; set; }

        /// <summary>
        /// Gets or Sets Action
        /// </summary>
        [JsonPropertyName("action")]
        public string Action { get; set; }

        /// <summary>
        /// Gets or Sets Family
        /// </summary>
        [JsonPropertyName("family")]
        public string Family { get; set; }

        /// <summary>
        /// Gets or Sets Outcome
        /// </summary>
        [JsonPropertyName("outcome")]
        public string Outcome { get; set; }

        /// <summary>
        /// Used to track the state of ActorId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Guid?> ActorIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets ActorId
        /// </summary>
        [JsonPropertyName("actorId")]
        public Guid? ActorId { get { return this.ActorIdOption.Value; } set { this.ActorIdOption = new Option<Guid?>(value); } }

        /// <summary>
        /// Used to track the state of TargetKind
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TargetKindOption { get; private set; }

        /// <summary>
        /// Gets or Sets TargetKind
        /// </summary>
        [JsonPropertyName("targetKind")]
        public string? TargetKind { get { return this.TargetKindOption.Value; } set { this.TargetKindOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of TargetLabel
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TargetLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets TargetLabel
        /// </summary>
        [JsonPropertyName("targetLabel")]
        public string? TargetLabel { get { return this.TargetLabelOption.Value; } set { this.TargetLabelOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Reason
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string? Reason { get { return this.ReasonOption.Value; } set { this.ReasonOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Before
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Dictionary<string, object?>?> BeforeOption { get; private set; }

        /// <summary>
        /// Gets or Sets Before
        /// </summary>
        [JsonPropertyName("before")]
        public Dictionary<string, object?>? Before { get { return this.BeforeOption.Value; } set { this.BeforeOption = new Option<Dictionary<string, object?>?>(value); } }

        /// <summary>
        /// Used to track the state of After
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Dictionary<string, object?>?> AfterOption { get; private set; }

        /// <summary>
        /// Gets or Sets After
        /// </summary>
        [JsonPropertyName("after")]
        public Dictionary<string, object?>? After { get { return this.AfterOption.Value; } set { this.AfterOption = new Option<Dictionary<string, object?>?>(value); } }

        /// <summary>
        /// Gets or Sets additional properties
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, JsonElement> AdditionalProperties { get; } = new Dictionary<string, JsonElement>();

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one indented line per member, using \n endings
            // whatever the platform.
            var sb = new System.Text.StringBuilder();
            sb.Append("class OrgAuditRow {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // At goes through its default ToString, which follows the current culture, unlike the
            // fixed AtFormat the converter writes.
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  ActorKind: ").Append(ActorKind).Append("\n");
            sb.Append("  ActorLabel: ").Append(ActorLabel).Append("\n");
            sb.Append("  Action: ").Append(Action).Append("\n");
            sb.Append("  Family: ").Append(Family).Append("\n");
            sb.Append("  Outcome: ").Append(Outcome).Append("\n");
            // An unset or null optional member appends nothing after its label, so this text
            // cannot tell an absent value from a null one.
            sb.Append("  ActorId: ").Append(ActorId).Append("\n");
            sb.Append("  TargetKind: ").Append(TargetKind).Append("\n");
            sb.Append("  TargetLabel: ").Append(TargetLabel).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            // Dictionaries are appended through their ToString, which gives the type name rather
            // than their entries; the same holds for AdditionalProperties.
            sb.Append("  Before: ").Append(Before).Append("\n");
            sb.Append("  After: ").Append(After).Append("\n");
            sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append("\n");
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
            // Each check skips a null member and flags only lengths strictly above the limit. An
            // Id of exactly 80 characters passes, while 81 yields one result naming Id. Results
            // are produced lazily, one per failing member, in the order of these checks.
            if (this.Id != null && this.Id.Length > 80)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Id, length must be less than 80.", new [] { "Id" });
            }

            // ActorKind and Outcome share the tightest limit: 20 characters pass and 21 are
            // reported.
            if (this.ActorKind != null && this.ActorKind.Length > 20)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ActorKind, length must be less than 20.", new [] { "ActorKind" });
            }

            // ActorLabel and TargetLabel both allow up to 200 characters.
            if (this.ActorLabel != null && this.ActorLabel.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ActorLabel, length must be less than 200.", new [] { "ActorLabel" });
            }

            if (this.Action != null && this.Action.Length > 80)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Action, length must be less than 80.", new [] { "Action" });
            }

            // Family and TargetKind allow up to 40 characters, so 41 yields a result.
            if (this.Family != null && this.Family.Length > 40)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Family, length must be less than 40.", new [] { "Family" });
            }

            if (this.Outcome != null && this.Outcome.Length > 20)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Outcome, length must be less than 20.", new [] { "Outcome" });
            }

            // Optional strings are checked through their properties, so an unset Option and a set
            // null both read as null and pass.
            if (this.TargetKind != null && this.TargetKind.Length > 40)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TargetKind, length must be less than 40.", new [] { "TargetKind" });
            }

            if (this.TargetLabel != null && this.TargetLabel.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TargetLabel, length must be less than 200.", new [] { "TargetLabel" });
            }

            // Reason has the widest limit: 500 characters pass and 501 are reported.
            if (this.Reason != null && this.Reason.Length > 500)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // At, ActorId, Before, After and AdditionalProperties get no checks here, so any
            // values in them pass.
            yield break;
        }
    }
}
