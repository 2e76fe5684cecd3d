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
    /// StudioMembership
    /// </summary>
    public partial class StudioMembership : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioMembership" /> class.
        /// </summary>
        /// <param name="orgId">OrgId</param>
        /// <param name="orgName">OrgName</param>
        /// <param name="role">Role</param>
        /// <param name="hasSeat">HasSeat</param>
        /// <param name="billingAdmin">BillingAdmin</param>
        /// <param name="archived">Archived</param>
        [JsonConstructor]
        public StudioMembership(Guid orgId, string orgName, TenantRole role, bool hasSeat, bool billingAdmin, bool archived)
        {
            OrgId = orgId;
            OrgName = orgName;
            Role = role;
            HasSeat = hasSeat;
            BillingAdmin = billingAdmin;
            Archived = archived;
            OnCreated();
        }

        partial void OnCreated();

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
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public TenantRole Role { get; set; }

        /// <summary>
        /// Gets or Sets HasSeat
        /// </summary>
        [JsonPropertyName("hasSeat")]
        public bool HasSeat { get; set; }

        /// <summary>
        /// Gets or Sets BillingAdmin
        /// </summary>
        [JsonPropertyName("billingAdmin")]
        public bool BillingAdmin { get; set; }

        /// <summary>
        /// Gets or Sets Archived
        /// </summary>
        [JsonPropertyName("archived")]
        public bool Archived { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioMembership {\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  HasSeat: ").Append(HasSeat).Append("\n");
            sb.Append("  BillingAdmin: ").Append(BillingAdmin).Append("\n");
            sb.Append("  Archived: ").Append(Archived).Append("\n");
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
