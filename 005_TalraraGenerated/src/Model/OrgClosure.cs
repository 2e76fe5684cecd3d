using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OrgClosure
    /// </summary>
    public class OrgClosure : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrgClosure" /> class.
        /// </summary>
        [JsonConstructor]
        public OrgClosure(Guid id, OrgClosureStatusValue status, DateTimeOffset requestedAt, DateTimeOffset scheduledAt, string reason, Option<DateTimeOffset?> decidedAt = default, Option<DateTimeOffset?> doneAt = default, Option<Guid?> exportJobId = default)
        {
            Id = id;
            Status = status;
            RequestedAt = requestedAt;
            ScheduledAt = scheduledAt;
            Reason = reason;
            DecidedAtOption = decidedAt;
            DoneAtOption = doneAt;
            // Default Options leave these three unset, so a closure built without them carries no
            // decision, completion or export information.
            ExportJobIdOption = exportJobId;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public OrgClosureStatusValue Status { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets RequestedAt
        /// </summary>
        [JsonPropertyName("requestedAt")]
        public DateTimeOffset RequestedAt { get; set; }

        /// <summary>
        /// Gets or Sets ScheduledAt
        /// </summary>
        [JsonPropertyName("scheduledAt")]
        public DateTimeOffset ScheduledAt { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Used to track the state of DecidedAt
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> DecidedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets DecidedAt
        /// </summary>
        [JsonPropertyName("decidedAt")]
        public DateTimeOffset? DecidedAt { get { return this.DecidedAtOption.Value; } set { this.DecidedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of DoneAt
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> DoneAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets DoneAt
        /// </summary>
        [JsonPropertyName("doneAt")]
        public DateTimeOffset? DoneAt { get { return this.DoneAtOption.Value; } set { this.DoneAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of ExportJobId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Guid?> ExportJobIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets ExportJobId
        /// </summary>
        [JsonPropertyName("exportJobId")]
        public Guid? ExportJobId { get { return this.ExportJobIdOption.Value; } set { this.ExportJobIdOption = new Option<Guid?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class OrgClosure {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  RequestedAt: ").Append(RequestedAt).Append("\n");
            sb.Append("  ScheduledAt: ").Append(ScheduledAt).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            // Unset and null optional values both print as empty text here.
            sb.Append("  DecidedAt: ").Append(DecidedAt).Append("\n");
            sb.Append("  DoneAt: ").Append(DoneAt).Append("\n");
            sb.Append("  ExportJobId: ").Append(ExportJobId).Append("\n");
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
            // No field limits are enforced; Reason has no length check and nothing relates
            // ScheduledAt to RequestedAt.
            yield break;
        }
    }
}
