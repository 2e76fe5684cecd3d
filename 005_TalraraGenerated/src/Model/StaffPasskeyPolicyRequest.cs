using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffPasskeyPolicyRequest
    /// </summary>
    public class StaffPasskeyPolicyRequest : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Required
        /// </summary>
        [JsonPropertyName("required")]
        public bool Required { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffPasskeyPolicyRequest" /> class.
        /// </summary>
        /// <param name="required">required.</param>
        /// <param name="reason">reason.</param>
        [JsonConstructor]
        public StaffPasskeyPolicyRequest(bool required, string reason)
        {
            Required = required;
            Reason = reason;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffPasskeyPolicyRequest {\n");
            sb.Append("  Required: ").Append(Required).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// There is no reader here; these limits are checked only when the object is validated.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A null reason skips both rules.
            if (Reason != null && Reason.Length > 500)
            {
                yield return new ValidationResult($"Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // The message says "greater than 8", yet a length of exactly 8 passes; the limit is 8
            // to 500 inclusive.
            if (Reason != null && Reason.Length < 8)
            {
                yield return new ValidationResult($"Invalid value for Reason, length must be greater than 8.", new [] { "Reason" });
            }
        }
    }
}
