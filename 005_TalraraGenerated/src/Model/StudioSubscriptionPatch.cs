using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioSubscriptionPatch
    /// </summary>
    public class StudioSubscriptionPatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioSubscriptionPatch" /> class.
        /// </summary>
        /// <param name="reason">Why this change is being made. Recorded in subscription_audit. Required. (required).</param>
        /// <param name="grant">Direct entitlement grant. Bypasses Stripe until the first webhook arrives. The checkout flow is blocked while a grant_expires_at is still in the future.</param>
        /// <param name="revokeGrant">Set true to wipe the current grant to nulls. Takes effect before grant is applied so a request can replace the grant atomically.</param>
        /// <param name="planType">The plan type. Extend here when your product grows.</param>
        /// <param name="status">Lifecycle state mirroring Stripe subscription statuses plus time-boxed grants.</param>
        /// <param name="seatsPaid">seatsPaid.</param>
        /// <param name="periodEnd">periodEnd.</param>
        /// <param name="graceDays">graceDays.</param>
        /// <param name="projectPack">projectPack.</param>
        /// <param name="projectSingles">projectSingles.</param>
        [JsonConstructor]
        public StudioSubscriptionPatch(string reason, Option<StudioGrantRequest?> grant = default, Option<bool?> revokeGrant = default, Option<PlanType?> planType = default, Option<SubscriptionStatus?> status = default, Option<int?> seatsPaid = default, Option<DateTimeOffset?> periodEnd = default, Option<int?> graceDays = default, Option<int?> projectPack = default, Option<int?> projectSingles = default)
        {
            // Reason is stored directly; every other field keeps its Option so that "not sent"
            // stays distinct from "sent as null", which lets a patch leave a field untouched.
            Reason = reason;
            GrantOption = grant;
            RevokeGrantOption = revokeGrant;
            PlanTypeOption = planType;
            StatusOption = status;
            SeatsPaidOption = seatsPaid;
            PeriodEndOption = periodEnd;
            GraceDaysOption = graceDays;
            ProjectPackOption = projectPack;
            ProjectSinglesOption = projectSingles;
        }

        /// <summary>
        /// The Option wrapper is the field's real state; the plain property is only a view over it
        /// and is hidden from the JSON serializer here.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PlanType?> PlanTypeOption { get; private set; }

        /// <summary>
        /// The plan type. Extend here when your product grows.
        /// </summary>
        /// <value>The plan type. Extend here when your product grows.</value>
        [JsonPropertyName("planType")]
        public PlanType? PlanType
        {
            get { return this.PlanTypeOption.Value; }
            // Any assignment, even null, marks the field as set, so it will be written to the
            // patch; leave the setter uncalled to omit the field.
            set { this.PlanTypeOption = new Option<PlanType?>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SubscriptionStatus?> StatusOption { get; private set; }

        /// <summary>
        /// Lifecycle state mirroring Stripe subscription statuses plus time-boxed grants.
        /// </summary>
        /// <value>Lifecycle state mirroring Stripe subscription statuses plus time-boxed grants.</value>
        [JsonPropertyName("status")]
        public SubscriptionStatus? Status
        {
            get { return this.StatusOption.Value; }
            set { this.StatusOption = new Option<SubscriptionStatus?>(value); }
        }

        /// <summary>
        /// Why this change is being made. Recorded in subscription_audit. Required.
        /// </summary>
        /// <value>Why this change is being made. Recorded in subscription_audit. Required.</value>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Grant and RevokeGrant may be sent together: the revoke runs first, so a request carrying
        /// both replaces the grant in a single step.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<StudioGrantRequest?> GrantOption { get; private set; }

        /// <summary>
        /// Direct entitlement grant. Bypasses Stripe until the first webhook arrives. The checkout flow is blocked while a grant_expires_at is still in the future.
        /// </summary>
        /// <value>Direct entitlement grant. Bypasses Stripe until the first webhook arrives. The checkout flow is blocked while a grant_expires_at is still in the future.</value>
        [JsonPropertyName("grant")]
        public StudioGrantRequest? Grant
        {
            get { return this.GrantOption.Value; }
            set { this.GrantOption = new Option<StudioGrantRequest?>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> RevokeGrantOption { get; private set; }

        /// <summary>
        /// Set true to wipe the current grant to nulls. Takes effect before grant is applied so a request can replace the grant atomically.
        /// </summary>
        /// <value>Set true to wipe the current grant to nulls. Takes effect before grant is applied so a request can replace the grant atomically.</value>
        [JsonPropertyName("revokeGrant")]
        public bool? RevokeGrant
        {
            get { return this.RevokeGrantOption.Value; }
            set { this.RevokeGrantOption = new Option<bool?>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> SeatsPaidOption { get; private set; }

        /// <summary>
        /// Accepted range is 0 to 500, checked in Validate only when the field is set.
        /// </summary>
        [JsonPropertyName("seatsPaid")]
        public int? SeatsPaid
        {
            get { return this.SeatsPaidOption.Value; }
            set { this.SeatsPaidOption = new Option<int?>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> PeriodEndOption { get; private set; }

        [JsonPropertyName("periodEnd")]
        public DateTimeOffset? PeriodEnd
        {
            get { return this.PeriodEndOption.Value; }
            set { this.PeriodEndOption = new Option<DateTimeOffset?>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> GraceDaysOption { get; private set; }

        /// <summary>
        /// Accepted range is 0 to 60, checked in Validate only when the field is set.
        /// </summary>
        [JsonPropertyName("graceDays")]
        public int? GraceDays
        {
            get { return this.GraceDaysOption.Value; }
            set { this.GraceDaysOption = new Option<int?>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ProjectPackOption { get; private set; }

        /// <summary>
        /// ProjectPack and ProjectSingles both accept 0 to 10000, checked in Validate only when
        /// set.
        /// </summary>
        [JsonPropertyName("projectPack")]
        public int? ProjectPack
        {
            get { return this.ProjectPackOption.Value; }
            set { this.ProjectPackOption = new Option<int?>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ProjectSinglesOption { get; private set; }

        [JsonPropertyName("projectSingles")]
        public int? ProjectSingles
        {
            get { return this.ProjectSinglesOption.Value; }
            set { this.ProjectSinglesOption = new Option<int?>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every field is printed, including unset ones; an unset field and a null field both
            // show as an empty value.
            var sb = new System.Text.StringBuilder();
            sb.Append("class StudioSubscriptionPatch {\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  Grant: ").Append(Grant).Append("\n");
            sb.Append("  RevokeGrant: ").Append(RevokeGrant).Append("\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  SeatsPaid: ").Append(SeatsPaid).Append("\n");
            sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append("\n");
            sb.Append("  GraceDays: ").Append(GraceDays).Append("\n");
            sb.Append("  ProjectPack: ").Append(ProjectPack).Append("\n");
            sb.Append("  ProjectSingles: ").Append(ProjectSingles).Append("\n");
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
            // A null Reason passes this check; the converter rejects null on both read and write.
            // Exactly 500 characters passes, although the message says "less than".
            if (this.Reason != null && this.Reason.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new[] {"Reason"});
            }

            // IsSet guards each bound, so an omitted field never fails; a field that is set to
            // null compares false against both bounds and also passes.
            if (this.SeatsPaidOption.IsSet && this.SeatsPaid > 500)
            {
                yield return new ValidationResult("Invalid value for SeatsPaid, must be a value less than or equal to 500.", new[] { "SeatsPaid" });
            }

            if (this.SeatsPaidOption.IsSet && this.SeatsPaid < 0)
            {
                yield return new ValidationResult("Invalid value for SeatsPaid, must be a value greater than or equal to 0.", new[] { "SeatsPaid" });
            }

            if (this.GraceDaysOption.IsSet && this.GraceDays > 60)
            {
                yield return new ValidationResult("Invalid value for GraceDays, must be a value less than or equal to 60.", new[] { "GraceDays" });
            }

            if (this.GraceDaysOption.IsSet && this.GraceDays < 0)
            {
                yield return new ValidationResult("Invalid value for GraceDays, must be a value greater than or equal to 0.", new[] { "GraceDays" });
            }

            if (this.ProjectPackOption.IsSet && this.ProjectPack > 10000)
            {
                yield return new ValidationResult("Invalid value for ProjectPack, must be a value less than or equal to 10000.", new[] { "ProjectPack" });
            }

            if (this.ProjectPackOption.IsSet && this.ProjectPack < 0)
            {
                yield return new ValidationResult("Invalid value for ProjectPack, must be a value greater than or equal to 0.", new[] { "ProjectPack" });
            }

            if (this.ProjectSinglesOption.IsSet && this.ProjectSingles > 10000)
            {
                yield return new ValidationResult("Invalid value for ProjectSingles, must be a value less than or equal to 10000.", new[] { "ProjectSingles" });
            }

            if (this.ProjectSinglesOption.IsSet && this.ProjectSingles < 0)
            {
                yield return new ValidationResult("Invalid value for ProjectSingles, must be a value greater than or equal to 0.", new[] { "ProjectSingles" });
            }

            // All violations are yielded, so one patch can report several errors at once, for
            // example SeatsPaid 600 and GraceDays -1 together.
            yield break;
        }
    }
}
