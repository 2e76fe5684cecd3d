#pragma warning disable CS8618

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SupportGrant
    /// </summary>
    public class SupportGrant : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SupportGrant" /> class.
        /// </summary>
        [JsonConstructor]
        public SupportGrant(Guid id, Guid orgId, string orgName, string status, string scope, string origin, bool breakGlass, string reason, DateTimeOffset requestedAt, Option<Guid?> ticketId = default, Option<string?> requestedBy = default, Option<DateTimeOffset?> decidedAt = default, Option<DateTimeOffset?> startsAt = default, DateTimeOffset? expiresAt = default, Option<DateTimeOffset?> revokedAt = default)
        {
            Id = id;
            OrgId = orgId;
            OrgName = orgName;
            Status = status;
            Scope = scope;
            Origin = origin;
            BreakGlass = breakGlass;
            Reason = reason;
            RequestedAt = requestedAt;
            TicketIdOption = ticketId;
            RequestedByOption = requestedBy;
            DecidedAtOption = decidedAt;
            StartsAtOption = startsAt;
            // ExpiresAt is a plain nullable and not an Option, so the model cannot tell an absent
            // value from an explicit null; the other optional fields keep that difference.
            ExpiresAt = expiresAt;
            RevokedAtOption = revokedAt;
        }
    
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Gets or Sets Origin
        /// </summary>
        [JsonPropertyName("origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or Sets BreakGlass
        /// </summary>
        [JsonPropertyName("breakGlass")]
        public bool BreakGlass { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets RequestedAt
        /// </summary>
        [JsonPropertyName("requestedAt")]
        public DateTimeOffset RequestedAt { get; set; }

        /// <summary>
        /// Used to track the state of TicketId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Guid?> TicketIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets TicketId
        /// </summary>
        [JsonPropertyName("ticketId")]
        public Guid? TicketId { get { return this.TicketIdOption; } set { this.TicketIdOption = new Option<Guid?>(value); } }

        /// <summary>
        /// Used to track the state of RequestedBy
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RequestedByOption { get; private set; }

        /// <summary>
        /// Gets or Sets RequestedBy
        /// </summary>
        [JsonPropertyName("requestedBy")]
        public string? RequestedBy { get { return this.RequestedByOption; } set { this.RequestedByOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of DecidedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> DecidedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets DecidedAt
        /// </summary>
        [JsonPropertyName("decidedAt")]
        public DateTimeOffset? DecidedAt { get { return this.DecidedAtOption; } set { this.DecidedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of StartsAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> StartsAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets StartsAt
        /// </summary>
        [JsonPropertyName("startsAt")]
        public DateTimeOffset? StartsAt { get { return this.StartsAtOption; } set { this.StartsAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Gets or Sets ExpiresAt
        /// </summary>
        [JsonPropertyName("expiresAt")]
        public DateTimeOffset? ExpiresAt { get; set; }

        /// <summary>
        /// Used to track the state of RevokedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> RevokedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets RevokedAt
        /// </summary>
        [JsonPropertyName("revokedAt")]
        public DateTimeOffset? RevokedAt { get { return this.RevokedAtOption; } set { this.RevokedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class SupportGrant {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  Origin: ").Append(Origin).Append("\n");
            sb.Append("  BreakGlass: ").Append(BreakGlass).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  RequestedAt: ").Append(RequestedAt).Append("\n");
            sb.Append("  TicketId: ").Append(TicketId).Append("\n");
            sb.Append("  RequestedBy: ").Append(RequestedBy).Append("\n");
            sb.Append("  DecidedAt: ").Append(DecidedAt).Append("\n");
            sb.Append("  StartsAt: ").Append(StartsAt).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
            sb.Append("  RevokedAt: ").Append(RevokedAt).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // OrgName (string) maxLength
            if (this.OrgName != null && this.OrgName.Length > 200)
            {
                // The check is Length > 200, so a length of exactly 200 is accepted even though
                // the message says it must be less than 200.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OrgName, length must be less than 200.", new [] { "OrgName" });
            }

            // Status (string) maxLength
            if (this.Status != null && this.Status.Length > 20)
            {
                // A length of exactly 20 passes, and the same holds for Scope and Origin below;
                // the limit counts UTF-16 code units, not characters as shown.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Status, length must be less than 20.", new [] { "Status" });
            }

            // Scope (string) maxLength
            if (this.Scope != null && this.Scope.Length > 20)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Scope, length must be less than 20.", new [] { "Scope" });
            }

            // Origin (string) maxLength
            if (this.Origin != null && this.Origin.Length > 20)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Origin, length must be less than 20.", new [] { "Origin" });
            }

            // Reason (string) maxLength
            if (this.Reason != null && this.Reason.Length > 500)
            {
                // Up to 500 code units are accepted; 501 fails.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // RequestedBy (string) maxLength
            if (this.RequestedBy != null && this.RequestedBy.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RequestedBy, length must be less than 200.", new [] { "RequestedBy" });
            }

            // Guid and timestamp fields have no rules here, so values such as a StartsAt after
            // ExpiresAt are not rejected.
            yield break;
        }
    }
}
