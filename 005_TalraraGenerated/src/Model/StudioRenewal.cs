using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One org’s renewal picture. projectPack/projectSingles/addonMonthly are optional.
    /// </summary>
    public class StudioRenewal : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioRenewal" /> class.
        /// </summary>
        /// <param name="orgId">orgId (required).</param>
        /// <param name="orgName">orgName (required).</param>
        /// <param name="planType">planType (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="trial">trial (required).</param>
        /// <param name="seatsPaid">seatsPaid (required).</param>
        /// <param name="periodEnd">periodEnd (required).</param>
        /// <param name="graceEndsAt">graceEndsAt (required).</param>
        /// <param name="daysLeft">daysLeft (required).</param>
        /// <param name="lastNotice">lastNotice (required).</param>
        /// <param name="lastNoticeAt">lastNoticeAt (required).</param>
        /// <param name="projectPack">projectPack.</param>
        /// <param name="projectSingles">projectSingles.</param>
        /// <param name="addonMonthly">addonMonthly.</param>
        [JsonConstructor]
        public StudioRenewal(Guid orgId, string orgName, string planType, string status, bool trial, int seatsPaid, DateTimeOffset periodEnd, DateTimeOffset graceEndsAt, int daysLeft, string lastNotice = default, DateTimeOffset? lastNoticeAt = default, Option<int?> projectPack = default, Option<int?> projectSingles = default, Option<string> addonMonthly = default)
        {
            // Required values are stored as given. The constructor checks neither null nor range,
            // so those rules hold only where the converter or Validate enforces them.
            OrgId = orgId;
            OrgName = orgName;
            PlanType = planType;
            Status = status;
            Trial = trial;
            SeatsPaid = seatsPaid;
            PeriodEnd = periodEnd;
            GraceEndsAt = graceEndsAt;
            DaysLeft = daysLeft;
            LastNotice = lastNotice;
            LastNoticeAt = lastNoticeAt;
            // The three optional values keep their Option wrapper, so "never set" stays distinct
            // from "set to null". The converter writes these keys only when IsSet is true.
            ProjectPackOption = projectPack;
            ProjectSinglesOption = projectSingles;
            AddonMonthlyOption = addonMonthly;
        }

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
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public string PlanType { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets Trial
        /// </summary>
        [JsonPropertyName("trial")]
        public bool Trial { get; set; }

        /// <summary>
        /// Gets or Sets SeatsPaid
        /// </summary>
        [JsonPropertyName("seatsPaid")]
        public int SeatsPaid { get; set; }

        /// <summary>
        /// Gets or Sets PeriodEnd
        /// </summary>
        [JsonPropertyName("periodEnd")]
        public DateTimeOffset PeriodEnd { get; set; }

        /// <summary>
        /// Gets or Sets GraceEndsAt
        /// </summary>
        [JsonPropertyName("graceEndsAt")]
        public DateTimeOffset GraceEndsAt { get; set; }

        /// <summary>
        /// Gets or Sets DaysLeft
        /// </summary>
        [JsonPropertyName("daysLeft")]
        public int DaysLeft { get; set; }

        /// <summary>
        /// Gets or Sets LastNotice
        /// </summary>
        [JsonPropertyName("lastNotice")]
        public string LastNotice { get; set; }

        /// <summary>
        /// Gets or Sets LastNoticeAt
        /// </summary>
        [JsonPropertyName("lastNoticeAt")]
        public DateTimeOffset? LastNoticeAt { get; set; }

        /// <summary>
        /// Used to track the state of ProjectPack
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ProjectPackOption { get; private set; }

        /// <summary>
        /// Gets or Sets ProjectPack
        /// </summary>
        [JsonPropertyName("projectPack")]
        public int? ProjectPack { get { return this.ProjectPackOption.Value; } set { this.ProjectPackOption = new(value); } }

        /// <summary>
        /// Used to track the state of ProjectSingles
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ProjectSinglesOption { get; private set; }

        /// <summary>
        /// Gets or Sets ProjectSingles
        /// </summary>
        [JsonPropertyName("projectSingles")]
        public int? ProjectSingles { get { return this.ProjectSinglesOption.Value; } set { this.ProjectSinglesOption = new(value); } }

        /// <summary>
        /// Used to track the state of AddonMonthly
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> AddonMonthlyOption { get; private set; }

        /// <summary>
        /// Gets or Sets AddonMonthly
        /// </summary>
        [JsonPropertyName("addonMonthly")]
        public string AddonMonthly { get { return this.AddonMonthlyOption.Value; } set { this.AddonMonthlyOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // One field per line with a two-space indent. Option-backed fields print their Value,
            // so unset and null both print as empty.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioRenewal {\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Trial: ").Append(Trial).Append("\n");
            sb.Append("  SeatsPaid: ").Append(SeatsPaid).Append("\n");
            sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append("\n");
            sb.Append("  GraceEndsAt: ").Append(GraceEndsAt).Append("\n");
            sb.Append("  DaysLeft: ").Append(DaysLeft).Append("\n");
            sb.Append("  LastNotice: ").Append(LastNotice).Append("\n");
            // A null LastNoticeAt appends nothing, which leaves the label with an empty value.
            sb.Append("  LastNoticeAt: ").Append(LastNoticeAt).Append("\n");
            sb.Append("  ProjectPack: ").Append(ProjectPack).Append("\n");
            sb.Append("  ProjectSingles: ").Append(ProjectSingles).Append("\n");
            sb.Append("  AddonMonthly: ").Append(AddonMonthly).Append("\n");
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
            // AddonMonthly (string) pattern
            if (AddonMonthlyOption.Value != null)
            {
                // Accepts an optional leading minus followed by one or more digits and nothing
                // else. "-12" and "0" pass, while "+3", "1.5", " 7" and an empty string fail.
                // Without RegexOptions.ECMAScript, \d also matches non-ASCII Unicode digits.
                Regex regexAddonMonthly = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // An unset option and a set-but-null value both skip the test, so only a present
                // string is checked against the pattern.
                if (AddonMonthlyOption.Value != null && !regexAddonMonthly.Match(AddonMonthlyOption.Value).Success)
                {
                    // Concatenating the Regex inserts its pattern text, so the message quotes the
                    // exact pattern that failed.
                    yield return new ValidationResult("Invalid value for AddonMonthly, must match a pattern of " + regexAddonMonthly, new [] { "AddonMonthly" });
                }
            }
        }
    }
}
