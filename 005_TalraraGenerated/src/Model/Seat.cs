using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A membership row in the tenant's &#x60;pro_tenant_members&#x60;. Limited to id / status / role / email / timestamps at all tiers by the GraphQL projection (OWASP API3 property-level authorisation). Wire-shape mirror of the server&#x27;s &#x60;com.talrara.auth.application.schema.SeatView&#x60;.
    /// </summary>
    public class Seat : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Seat" /> class.
        /// </summary>
        /// <param name="id">Membership row id.</param>
        /// <param name="status">status (required).</param>
        /// <param name="email">Email of the invitee. Always populated by the server per the invitation contract. Maximum Length: 254.</param>
        /// <param name="userId">UUID of the matched identity user; null until the user joins via matching email..</param>
        /// <param name="role">role.</param>
        /// <param name="invitedAt">invitedAt.</param>
        /// <param name="acceptedAt">acceptedAt.</param>
        [JsonConstructor]
        public Seat(Guid id, SeatStatus status, string? email = default, Guid? userId = default, TenantRole? role = default, DateTimeOffset? invitedAt = default, DateTimeOffset? acceptedAt = default)
        {
            // Values are stored as given; the 254-character limit on Email is checked only in
            // Validate.
            Id = id;
            Status = status;
            Email = email;
            UserId = userId;
            Role = role;
            InvitedAt = invitedAt;
            AcceptedAt = acceptedAt;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public SeatStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public TenantRole? Role { get; set; }

        /// <summary>
        /// Membership row id
        /// </summary>
        /// <value>Membership row id</value>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Email of the invitee. Always populated by the server per the invitation contract. Maximum Length: 254
        /// </summary>
        /// <value>Email of the invitee. Always populated by the server per the invitation contract. Maximum Length: 254</value>
        [JsonPropertyName("email")]
        public string? Email { get; set; }

        /// <summary>
        /// UUID of the matched identity user; null until the user joins via matching email.
        /// </summary>
        /// <value>UUID of the matched identity user; null until the user joins via matching email.</value>
        [JsonPropertyName("userId")]
        public Guid? UserId { get; set; }

        /// <summary>
        /// Gets or Sets InvitedAt
        /// </summary>
        [JsonPropertyName("invitedAt")]
        public DateTimeOffset? InvitedAt { get; set; }

        /// <summary>
        /// Gets or Sets AcceptedAt
        /// </summary>
        [JsonPropertyName("acceptedAt")]
        public DateTimeOffset? AcceptedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nullable members such as UserId, Role and the timestamps append nothing when null,
            // so those lines end right after the label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class Seat {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  UserId: ").Append(UserId).Append("\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  InvitedAt: ").Append(InvitedAt).Append("\n");
            sb.Append("  AcceptedAt: ").Append(AcceptedAt).Append("\n");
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
            // Email (string) maxLength
            if (Email != null && Email.Length > 254)
            {
                // Lengths of 254 or fewer pass and only 255 or more fail, so 254 itself is
                // accepted even though the message says less than 254. A null Email is not
                // checked.
                yield return new ValidationResult("Invalid value for Email, length must be less than 254.", new [] { "Email" });
            }
        }
    }
}
