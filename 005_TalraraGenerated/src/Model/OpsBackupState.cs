using System;
using System.Collections;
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
    /// Database backup state. The connection string, database name, bucket, prefix, object keys, bucket presence and real error text are never exposed. A transient driver failure leaves configured true and exposes a sanitised error category only.
    /// </summary>
    public class OpsBackupState : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsBackupState" /> class.
        /// </summary>
        /// <param name="configured">True when backup is configured.</param>
        /// <param name="latestId">latestId.</param>
        /// <param name="createdAt">createdAt.</param>
        /// <param name="ageSeconds">ageSeconds.</param>
        /// <param name="error">Sanitised error category. (required).</param>
        [JsonConstructor]
        public OpsBackupState(bool configured, string error, string? latestId = default, DateTimeOffset? createdAt = default, int? ageSeconds = default)
        {
            // Error is required but may be an empty string. The optional fields default to null
            // when the backup state has no latest entry.
            Configured = configured;
            Error = error;
            LatestId = latestId;
            CreatedAt = createdAt;
            AgeSeconds = ageSeconds;
        }
        
        /// <summary>
        /// True when backup is configured
        /// </summary>
        /// <value>True when backup is configured</value>
        [JsonPropertyName("configured")]
        public bool Configured { get; set; }

        /// <summary>
        /// Sanitised error category.
        /// </summary>
        /// <value>Sanitised error category.</value>
        [JsonPropertyName("error")]
        public string Error { get; set; }

        /// <summary>
        /// Gets or Sets LatestId
        /// </summary>
        [JsonPropertyName("latestId")]
        public string? LatestId { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTimeOffset? CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets AgeSeconds
        /// </summary>
        [JsonPropertyName("ageSeconds")]
        public int? AgeSeconds { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OpsBackupState {\n");
            sb.Append("  Configured: ").Append(Configured).Append("\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
            sb.Append("  LatestId: ").Append(LatestId).Append("\n");
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  AgeSeconds: ").Append(AgeSeconds).Append("\n");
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
            if (Error != null)
            {
                // A length of exactly 300 is allowed, and only 301 or more fails.
                if (Error.Length > 300)
                {
                    yield return new ValidationResult("Invalid value for Error, length must be less than 300.", new [] { "Error" });
                }
            }

            if (LatestId != null)
            {
                // This is inclusive in the same way, so 40 characters pass and 41 fail.
                if (LatestId.Length > 40)
                {
                    yield return new ValidationResult("Invalid value for LatestId, length must be less than 40.", new [] { "LatestId" });
                }
            }

            // AgeSeconds (int?) minimum
            if (AgeSeconds < (int?)0)
            {
                // A null AgeSeconds compares as false, so it never fails here. Only negative
                // values are reported.
                yield return new ValidationResult("Invalid value for AgeSeconds, must be a value greater than or equal to 0.", new [] { "AgeSeconds" });
            }
        }
    }
}
