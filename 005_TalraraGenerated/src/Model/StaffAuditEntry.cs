namespace Talrara.Generated.Model
{
    
    
    /// <summary>
    /// StaffAuditEntry
    /// </summary>
    public class StaffAuditEntry : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StaffAuditEntry" /> class.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="action">action</param>
        /// <param name="targetKind">targetKind</param>
        /// <param name="outcome">outcome</param>
        /// <param name="reason">reason</param>
        /// <param name="ip">ip</param>
        /// <param name="at">at</param>
        /// <param name="staffId">staffId</param>
        /// <param name="targetId">targetId</param>
        /// <param name="orgId">orgId</param>
        /// <param name="before">before</param>
        /// <param name="after">after</param>
        /// <param name="hidden">hidden</param>
        /// <param name="hiddenReason">hiddenReason</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public StaffAuditEntry(System.Guid id, string action, string targetKind, OutcomeEnum outcome, string reason, string ip, System.DateTimeOffset at, System.Guid? staffId = default, System.Guid? targetId = default, System.Guid? orgId = default, object? before = null, object? after = null, Client.Option<bool?> hidden = default, Client.Option<string> hiddenReason = default)
        {
            // The constructor does not check lengths or nulls; limits are enforced only by
            // Validate and the converter.
            Id = id;
            Action = action;
            TargetKind = targetKind;
            Outcome = outcome;
            Reason = reason;
            Ip = ip;
            At = at;
            StaffId = staffId;
            TargetId = targetId;
            OrgId = orgId;
            Before = before;
            After = after;
            // Hidden and HiddenReason keep an Option wrapper so an absent value can be told apart
            // from an explicit null when writing JSON.
            HiddenOption = hidden;
            HiddenReasonOption = hiddenReason;
        }

        /// <summary>
        /// Tracks whether Hidden was set
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<bool?> HiddenOption { get; private set; }

        /// <summary>
        /// Gets or Sets Hidden
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("hidden")]
        public bool? Hidden { get { return this.HiddenOption.Value; } set { this.HiddenOption = new Client.Option<bool?>(value); } }

        /// <summary>
        /// Tracks whether HiddenReason was set
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string> HiddenReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets HiddenReason
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("hiddenReason")]
        public string? HiddenReason { get { return this.HiddenReasonOption.Value; } set { this.HiddenReasonOption = new Client.Option<string>(value); } }

        /// <summary>
        /// Defines Outcome
        /// </summary>
        public enum OutcomeEnum
        {
            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 1,

            /// <summary>
            /// Enum Refused for value: refused
            /// </summary>
            Refused = 2,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 3
        }

        /// <summary>
        /// Returns a <see cref="OutcomeEnum"/>
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The matching <see cref="OutcomeEnum"/>.</returns>
        public static OutcomeEnum OutcomeEnumFromString(string value)
        {
            // Outcome strings are matched exactly and case-sensitively against lowercase values.
            if (value.Equals("ok"))
                return OutcomeEnum.Ok;

            if (value.Equals("refused"))
                return OutcomeEnum.Refused;

            if (value.Equals("error"))
                return OutcomeEnum.Error;

            // Unknown outcomes raise NotImplementedException here, while the OrDefault variant
            // returns null instead.
            throw new System.NotImplementedException($"Could not convert value to type OutcomeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="OutcomeEnum"/>, or null when the value is not known
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The matching <see cref="OutcomeEnum"/> or null.</returns>
        public static OutcomeEnum? OutcomeEnumFromStringOrDefault(string value)
        {
            // Calling this with a null value throws NullReferenceException on Equals rather than
            // returning null.
            if (value.Equals("ok"))
                return OutcomeEnum.Ok;

            if (value.Equals("refused"))
                return OutcomeEnum.Refused;

            if (value.Equals("error"))
                return OutcomeEnum.Error;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="OutcomeEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string OutcomeEnumToJsonValue(OutcomeEnum value)
        {
            // Every OutcomeEnum member needs a branch here or Write throws for it.
            if (value == OutcomeEnum.Ok)
                return "ok";

            if (value == OutcomeEnum.Refused)
                return "refused";

            if (value == OutcomeEnum.Error)
                return "error";

            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Outcome
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("outcome")]
        public OutcomeEnum Outcome { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets Action
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("action")]
        public string Action { get; set; }

        /// <summary>
        /// Gets or Sets TargetKind
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("targetKind")]
        public string TargetKind { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets Ip
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ip")]
        public string Ip { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("at")]
        public System.DateTimeOffset At { get; set; }

        /// <summary>
        /// <value>Gets or Sets StaffId</value>
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("staffId")]
        public System.Guid? StaffId { get; set; }

        /// <summary>
        /// <value>Gets or Sets TargetId</value>
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("targetId")]
        public System.Guid? TargetId { get; set; }

        /// <summary>
        /// <value>Gets or Sets OrgId</value>
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("orgId")]
        public System.Guid? OrgId { get; set; }

        /// <summary>
        /// <value>Gets or Sets Before</value>
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("before")]
        public object? Before { get; set; }

        /// <summary>
        /// <value>Gets or Sets After</value>
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("after")]
        public object? After { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class StaffAuditEntry {\n");
            // Value types are boxed to object so the StringBuilder.Append(object) overload is
            // used; a null StaffId, TargetId, OrgId or Hidden appends nothing.
            sb.Append("  Id: ").Append((object)Id).Append("\n");
            sb.Append("  Action: ").Append(Action).Append("\n");
            sb.Append("  TargetKind: ").Append(TargetKind).Append("\n");
            sb.Append("  Outcome: ").Append((object)Outcome).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  Ip: ").Append(Ip).Append("\n");
            sb.Append("  At: ").Append((object)At).Append("\n");
            sb.Append("  StaffId: ").Append((object)StaffId).Append("\n");
            sb.Append("  TargetId: ").Append((object)TargetId).Append("\n");
            sb.Append("  OrgId: ").Append((object)OrgId).Append("\n");
            sb.Append("  Before: ").Append(Before).Append("\n");
            sb.Append("  After: ").Append(After).Append("\n");
            sb.Append("  Hidden: ").Append((object)Hidden).Append("\n");
            sb.Append("  HiddenReason: ").Append(HiddenReason).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Validates all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Action (string) maxLength
            if (this.Action != null && this.Action.Length > 80)
            {
                // The check is Length > 80, so exactly 80 characters passes even though the
                // message says "less than 80".
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Action, length must be less than 80.", new[] { "Action" });
            }

            // TargetKind (string) maxLength
            if (this.TargetKind != null && this.TargetKind.Length > 40)
            {
                // A length of exactly 40 is accepted.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TargetKind, length must be less than 40.", new[] { "TargetKind" });
            }

            // Reason (string) maxLength
            if (this.Reason != null && this.Reason.Length > 500)
            {
                // A length of exactly 500 is accepted; null is not flagged here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Reason, length must be less than 500.", new[] { "Reason" });
            }

            // Ip (string) maxLength
            if (this.Ip != null && this.Ip.Length > 64)
            {
                // A length of exactly 64 is accepted.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Ip, length must be less than 64.", new[] { "Ip" });
            }

            // HiddenReason (string) maxLength
            if (this.HiddenReason != null && this.HiddenReason.Length > 500)
            {
                // Reads through HiddenReasonOption, so an unset reason counts as null and is
                // skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for HiddenReason, length must be less than 500.", new[] { "HiddenReason" });
            }

            // Each failing field yields its own result, so several results can come back together.
            yield break;
        }
    }
}
