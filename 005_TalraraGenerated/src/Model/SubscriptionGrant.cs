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
    /// SubscriptionGrant
    /// </summary>
    public partial class SubscriptionGrant : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionGrant" /> class.
        /// </summary>
        /// <param name="grantedBy">GrantedBy</param>
        /// <param name="grantedByName">GrantedByName</param>
        /// <param name="grantedAt">GrantedAt</param>
        /// <param name="reason">Reason</param>
        /// <param name="openEnded">OpenEnded</param>
        [JsonConstructor]
        public SubscriptionGrant(Guid grantedBy, string grantedByName, DateTimeOffset grantedAt, string reason, bool openEnded)
        {
            GrantedBy = grantedBy;
            GrantedByName = grantedByName;
            GrantedAt = grantedAt;
            Reason = reason;
            OpenEnded = openEnded;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets GrantedBy
        /// </summary>
        [JsonPropertyName("grantedBy")]
        public Guid GrantedBy { get; set; }

        /// <summary>
        /// Gets or Sets GrantedByName
        /// </summary>
        [JsonPropertyName("grantedByName")]
        public string GrantedByName { get; set; }

        /// <summary>
        /// Gets or Sets GrantedAt
        /// </summary>
        [JsonPropertyName("grantedAt")]
        public DateTimeOffset GrantedAt { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets OpenEnded
        /// </summary>
        [JsonPropertyName("openEnded")]
        public bool OpenEnded { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SubscriptionGrant {\n");
            sb.Append("  GrantedBy: ").Append(GrantedBy).Append("\n");
            sb.Append("  GrantedByName: ").Append(GrantedByName).Append("\n");
            sb.Append("  GrantedAt: ").Append(GrantedAt).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  OpenEnded: ").Append(OpenEnded).Append("\n");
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
