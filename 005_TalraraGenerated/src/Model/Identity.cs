#pragma warning disable CS1591

using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// Identity
    /// </summary>
    public class Identity : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Identity" /> class.
        /// </summary>
        /// <param name="personId">personId (required)</param>
        /// <param name="name">name (required)</param>
        /// <param name="role">role (required)</param>
        /// <param name="tenantId">tenantId (required)</param>
        /// <param name="hasSeat">hasSeat (required)</param>
        /// <param name="projects">projects (required)</param>
        /// <param name="access">access</param>
        /// <param name="accessUntil">accessUntil</param>
        /// <param name="mfa">mfa</param>
        /// <param name="trial">trial</param>
        /// <param name="renewal">renewal</param>
        /// <param name="announcement">announcement</param>
        /// <param name="maintenance">maintenance</param>
        /// <param name="mustChangePassword">mustChangePassword</param>
        /// <param name="supportAccess">supportAccess</param>
        /// <param name="projectAllowance">projectAllowance</param>
        [JsonConstructor]
        public Identity(string personId, string name, string role, string tenantId, bool hasSeat, List<string> projects, Option<string> access = default, Option<DateTimeOffset?> accessUntil = default, Option<MfaAdvisory> mfa = default, Option<IdentityTrial> trial = default, Option<IdentityRenewal> renewal = default, Option<IdentityAnnouncement> announcement = default, Option<IdentityMaintenance> maintenance = default, Option<bool?> mustChangePassword = default, Option<IdentitySupportAccess> supportAccess = default, Option<ProjectAllowance> projectAllowance = default)
        {
            // The required values are stored as given. Nothing here rejects null or empty strings
            // or a null Projects list.
            PersonId = personId;
            Name = name;
            Role = role;
            TenantId = tenantId;
            HasSeat = hasSeat;
            Projects = projects;
            // Optional values are kept wrapped so that their set state is preserved. Setting a
            // property through its setter later marks it as set even when the value is null.
            AccessOption = access;
            AccessUntilOption = accessUntil;
            MfaOption = mfa;
            TrialOption = trial;
            RenewalOption = renewal;
            AnnouncementOption = announcement;
            MaintenanceOption = maintenance;
            MustChangePasswordOption = mustChangePassword;
            SupportAccessOption = supportAccess;
            ProjectAllowanceOption = projectAllowance;
        }

        /// <summary>
        /// Gets or Sets PersonId
        /// </summary>
        [JsonPropertyName("personId")]
        public string PersonId { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public string Role { get; set; }

        /// <summary>
        /// Gets or Sets TenantId
        /// </summary>
        [JsonPropertyName("tenantId")]
        public string TenantId { get; set; }

        /// <summary>
        /// Gets or Sets HasSeat
        /// </summary>
        [JsonPropertyName("hasSeat")]
        public bool HasSeat { get; set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public List<string> Projects { get; set; }

        /// <summary>
        /// Used to track the state of Access
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> AccessOption { get; private set; }

        /// <summary>
        /// Gets or Sets Access
        /// </summary>
        [JsonPropertyName("access")]
        public string Access { get { return this.AccessOption.Value; } set { this.AccessOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of AccessUntil
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> AccessUntilOption { get; private set; }

        /// <summary>
        /// Gets or Sets AccessUntil
        /// </summary>
        [JsonPropertyName("accessUntil")]
        public DateTimeOffset? AccessUntil { get { return this.AccessUntilOption.Value; } set { this.AccessUntilOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of Mfa
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MfaAdvisory> MfaOption { get; private set; }

        /// <summary>
        /// Gets or Sets Mfa
        /// </summary>
        [JsonPropertyName("mfa")]
        public MfaAdvisory Mfa { get { return this.MfaOption.Value; } set { this.MfaOption = new Option<MfaAdvisory>(value); } }

        /// <summary>
        /// Used to track the state of Trial
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IdentityTrial> TrialOption { get; private set; }

        /// <summary>
        /// Gets or Sets Trial
        /// </summary>
        [JsonPropertyName("trial")]
        public IdentityTrial Trial { get { return this.TrialOption.Value; } set { this.TrialOption = new Option<IdentityTrial>(value); } }

        /// <summary>
        /// Used to track the state of Renewal
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IdentityRenewal> RenewalOption { get; private set; }

        /// <summary>
        /// Gets or Sets Renewal
        /// </summary>
        [JsonPropertyName("renewal")]
        public IdentityRenewal Renewal { get { return this.RenewalOption.Value; } set { this.RenewalOption = new Option<IdentityRenewal>(value); } }

        /// <summary>
        /// Used to track the state of Announcement
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IdentityAnnouncement> AnnouncementOption { get; private set; }

        /// <summary>
        /// Gets or Sets Announcement
        /// </summary>
        [JsonPropertyName("announcement")]
        public IdentityAnnouncement Announcement { get { return this.AnnouncementOption.Value; } set { this.AnnouncementOption = new Option<IdentityAnnouncement>(value); } }

        /// <summary>
        /// Used to track the state of Maintenance
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IdentityMaintenance> MaintenanceOption { get; private set; }

        /// <summary>
        /// Gets or Sets Maintenance
        /// </summary>
        [JsonPropertyName("maintenance")]
        public IdentityMaintenance Maintenance { get { return this.MaintenanceOption.Value; } set { this.MaintenanceOption = new Option<IdentityMaintenance>(value); } }

        /// <summary>
        /// Used to track the state of MustChangePassword
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> MustChangePasswordOption { get; private set; }

        /// <summary>
        /// Gets or Sets MustChangePassword
        /// </summary>
        [JsonPropertyName("mustChangePassword")]
        public bool? MustChangePassword { get { return this.MustChangePasswordOption.Value; } set { this.MustChangePasswordOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of SupportAccess
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IdentitySupportAccess> SupportAccessOption { get; private set; }

        /// <summary>
        /// Gets or Sets SupportAccess
        /// </summary>
        [JsonPropertyName("supportAccess")]
        public IdentitySupportAccess SupportAccess { get { return this.SupportAccessOption.Value; } set { this.SupportAccessOption = new Option<IdentitySupportAccess>(value); } }

        /// <summary>
        /// Used to track the state of ProjectAllowance
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ProjectAllowance> ProjectAllowanceOption { get; private set; }

        /// <summary>
        /// Gets or Sets ProjectAllowance
        /// </summary>
        [JsonPropertyName("projectAllowance")]
        public ProjectAllowance ProjectAllowance { get { return this.ProjectAllowanceOption.Value; } set { this.ProjectAllowanceOption = new Option<ProjectAllowance>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Identity {\n");
            sb.Append("  PersonId: ").Append(PersonId).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  TenantId: ").Append(TenantId).Append("\n");
            sb.Append("  HasSeat: ").Append(HasSeat).Append("\n");
            // Projects is appended through the list's own ToString, so the entries themselves do
            // not appear in this text.
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            // The optional properties are read through their getters, so an unset value shows as
            // whatever Option's Value holds.
            sb.Append("  Access: ").Append(Access).Append("\n");
            sb.Append("  AccessUntil: ").Append(AccessUntil).Append("\n");
            sb.Append("  Mfa: ").Append(Mfa).Append("\n");
            sb.Append("  Trial: ").Append(Trial).Append("\n");
            sb.Append("  Renewal: ").Append(Renewal).Append("\n");
            sb.Append("  Announcement: ").Append(Announcement).Append("\n");
            sb.Append("  Maintenance: ").Append(Maintenance).Append("\n");
            sb.Append("  MustChangePassword: ").Append(MustChangePassword).Append("\n");
            sb.Append("  SupportAccess: ").Append(SupportAccess).Append("\n");
            sb.Append("  ProjectAllowance: ").Append(ProjectAllowance).Append("\n");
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
            // PersonId passes only when its length is at least 1. The empty string fails, and a
            // null PersonId skips the check.
            if (this.PersonId != null && this.PersonId.Length < 1)
{
    yield return new ValidationResult("Invalid value for PersonId, length must be greater than 1.", new [] { "PersonId" });
}

        }
    }
}


#pragma warning restore CS1591
