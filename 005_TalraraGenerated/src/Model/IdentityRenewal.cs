using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Identity renewal.
    /// </summary>
    public class IdentityRenewal : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityRenewal" /> class.
        /// </summary>
        [JsonConstructor]
        public IdentityRenewal(DateTimeOffset endsAt, int daysLeft)
        {
            // Constructor values are stored without checks; nothing ties DaysLeft to EndsAt.
            EndsAt = endsAt;
            DaysLeft = daysLeft;
        }

        /// <summary>
        /// Gets or Sets EndsAt
        /// </summary>
        [JsonPropertyName("endsAt")]
        public DateTimeOffset EndsAt { get; set; }

        /// <summary>
        /// Gets or Sets DaysLeft
        /// </summary>
        [JsonPropertyName("daysLeft")]
        public int DaysLeft { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentityRenewal {\n");
            sb.Append("  EndsAt: ").Append(EndsAt).Append("\n");
            sb.Append("  DaysLeft: ").Append(DaysLeft).Append("\n");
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
            // No validation rules are declared, so validation always succeeds and DaysLeft may be
            // zero or negative.
            yield break;
        }
    }
}
