#pragma warning disable CS1591

using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// GatewayToggleRequest
    /// </summary>
    public class GatewayToggleRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GatewayToggleRequest" /> class.
        /// </summary>
        /// <param name="enabled">enabled (required)</param>
        /// <param name="reason">reason (required)</param>
        [JsonConstructor]
        public GatewayToggleRequest(bool enabled, string reason)
        {
            // The constructor assigns without checking anything. The length limits apply only when
            // validation runs, and the null check applies only when the converter writes the
            // request.
            Enabled = enabled;
            Reason = reason;
        }

        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class GatewayToggleRequest {\n");
            sb.Append("  Enabled: ").Append(Enabled).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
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
            // Reason passes only with a length from 8 to 500 characters inclusive. A length of 500
            // passes and 501 fails.
            if (this.Reason != null && this.Reason.Length > 500)
{
    yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
}

            // A length of 8 passes and 7 fails. A null Reason skips both length checks here.
            if (this.Reason != null && this.Reason.Length < 8)
{
    yield return new ValidationResult("Invalid value for Reason, length must be greater than 8.", new [] { "Reason" });
}

        }
    }
}


#pragma warning restore CS1591
