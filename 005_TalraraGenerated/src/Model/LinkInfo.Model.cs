#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// LinkInfo
    /// </summary>
    public partial class LinkInfo : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkInfo" /> class.
        /// </summary>
        /// <param name="purpose">Purpose</param>
        /// <param name="name">Name</param>
        /// <param name="org">Org</param>
        /// <param name="projects">Projects</param>
        /// <param name="seat">Seat</param>
        /// <param name="seatText">SeatText</param>
        /// <param name="welcomeText">WelcomeText</param>
        /// <param name="hasPassword">HasPassword</param>
        /// <param name="inviter">Inviter</param>
        /// <param name="role">Role</param>
        /// <param name="roleText">RoleText</param>
        [JsonConstructor]
        public LinkInfo(string purpose, string name, string org, List<string> projects, string seat, string seatText, string welcomeText, bool hasPassword, Option<string?> inviter = default, Option<TenantRole?> role = default, Option<string?> roleText = default)
        {
            Purpose = purpose;
            Name = name;
            Org = org;
            Projects = projects;
            Seat = seat;
            SeatText = seatText;
            WelcomeText = welcomeText;
            HasPassword = hasPassword;
            InviterOption = inviter;
            RoleOption = role;
            RoleTextOption = roleText;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Purpose
        /// </summary>
        [JsonPropertyName("purpose")]
        public string Purpose { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Org
        /// </summary>
        [JsonPropertyName("org")]
        public string Org { get; set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public List<string> Projects { get; set; }

        /// <summary>
        /// Gets or Sets Seat
        /// </summary>
        [JsonPropertyName("seat")]
        public string Seat { get; set; }

        /// <summary>
        /// Gets or Sets SeatText
        /// </summary>
        [JsonPropertyName("seatText")]
        public string SeatText { get; set; }

        /// <summary>
        /// Gets or Sets WelcomeText
        /// </summary>
        [JsonPropertyName("welcomeText")]
        public string WelcomeText { get; set; }

        /// <summary>
        /// Gets or Sets HasPassword
        /// </summary>
        [JsonPropertyName("hasPassword")]
        public bool HasPassword { get; set; }

        /// <summary>
        /// Used to track the state of Inviter
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> InviterOption { get; private set; }

        /// <summary>
        /// Gets or Sets Inviter
        /// </summary>
        [JsonPropertyName("inviter")]
        public string? Inviter { get { return this.InviterOption; } set { this.InviterOption = new(value); } }

        /// <summary>
        /// Used to track the state of Role
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<TenantRole?> RoleOption { get; private set; }

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public TenantRole? Role { get { return this.RoleOption; } set { this.RoleOption = new(value); } }

        /// <summary>
        /// Used to track the state of RoleText
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RoleTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets RoleText
        /// </summary>
        [JsonPropertyName("roleText")]
        public string? RoleText { get { return this.RoleTextOption; } set { this.RoleTextOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class LinkInfo {\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Org: ").Append(Org).Append("\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("  Seat: ").Append(Seat).Append("\n");
            sb.Append("  SeatText: ").Append(SeatText).Append("\n");
            sb.Append("  WelcomeText: ").Append(WelcomeText).Append("\n");
            sb.Append("  HasPassword: ").Append(HasPassword).Append("\n");
            sb.Append("  Inviter: ").Append(Inviter).Append("\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  RoleText: ").Append(RoleText).Append("\n");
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
            yield break;
        }
    }
}
