using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// MfaStatus
    /// </summary>
    public class MfaStatus : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MfaStatus" /> class.
        /// </summary>
        /// <param name="enabled">enabled</param>
        /// <param name="pending">pending</param>
        /// <param name="recoveryCodesLeft">recoveryCodesLeft</param>
        /// <param name="orgRequiresMfa">orgRequiresMfa</param>
        /// <param name="enrolledAt">enrolledAt</param>
        [JsonConstructor]
        public MfaStatus(bool enabled, bool pending, int recoveryCodesLeft, bool orgRequiresMfa, DateTimeOffset? enrolledAt = default)
        {
            // The constructor does no range check; RecoveryCodesLeft is only checked by Validate.
            Enabled = enabled;
            Pending = pending;
            RecoveryCodesLeft = recoveryCodesLeft;
            OrgRequiresMfa = orgRequiresMfa;
            EnrolledAt = enrolledAt;
        }

        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or Sets Pending
        /// </summary>
        [JsonPropertyName("pending")]
        public bool Pending { get; set; }

        /// <summary>
        /// Gets or Sets RecoveryCodesLeft
        /// </summary>
        [JsonPropertyName("recoveryCodesLeft")]
        public int RecoveryCodesLeft { get; set; }

        /// <summary>
        /// Gets or Sets OrgRequiresMfa
        /// </summary>
        [JsonPropertyName("orgRequiresMfa")]
        public bool OrgRequiresMfa { get; set; }

        /// <summary>
        /// Gets or Sets EnrolledAt
        /// </summary>
        [JsonPropertyName("enrolledAt")]
        public DateTimeOffset? EnrolledAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("class MfaStatus {\n");
            sb.Append("  Enabled: ").Append(Enabled).Append("\n");
            sb.Append("  Pending: ").Append(Pending).Append("\n");
            sb.Append("  RecoveryCodesLeft: ").Append(RecoveryCodesLeft).Append("\n");
            sb.Append("  OrgRequiresMfa: ").Append(OrgRequiresMfa).Append("\n");
            sb.Append("  EnrolledAt: ").Append(EnrolledAt).Append("\n");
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
            // Allowed range is 0 to 10 inclusive. Both bounds are checked separately, but at most
            // one can fail for a given value.
            if (RecoveryCodesLeft > 10)
            {
                yield return new ValidationResult("Invalid value for RecoveryCodesLeft, must be a value less than or equal to 10.", new [] { "RecoveryCodesLeft" });
            }

            if (RecoveryCodesLeft < 0)
            {
                yield return new ValidationResult("Invalid value for RecoveryCodesLeft, must be a value greater than or equal to 0.", new [] { "RecoveryCodesLeft" });
            }

            // A value in range yields an empty sequence, which means valid.
            yield break;
        }
    }
}
