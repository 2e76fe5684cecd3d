using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffSession
    /// </summary>
    public class StaffSession : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StaffSession" /> class.
        /// </summary>
        /// <param name="token">token.</param>
        /// <param name="expiresAt">expiresAt (required).</param>
        /// <param name="sessionExpiresAt">sessionExpiresAt (required).</param>
        /// <param name="staff">staff (required).</param>
        /// <param name="recoveryCodes">recoveryCodes.</param>
        [JsonConstructor]
        public StaffSession(string token, DateTimeOffset expiresAt, DateTimeOffset sessionExpiresAt, StaffUser staff, List<string> recoveryCodes = default)
        {
            // No checks run here; the Token length limit applies only when Validate is called.
            Token = token;
            ExpiresAt = expiresAt;
            SessionExpiresAt = sessionExpiresAt;
            Staff = staff;
            // RecoveryCodes may be null: the default is null, and the writer emits null for it.
            RecoveryCodes = recoveryCodes;
        }

        /// <summary>
        /// Gets or Sets Token
        /// </summary>
        [JsonPropertyName("token")]
        public string Token { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresAt
        /// </summary>
        [JsonPropertyName("expiresAt")]
        public DateTimeOffset ExpiresAt { get; set; }

        /// <summary>
        /// Gets or Sets SessionExpiresAt
        /// </summary>
        [JsonPropertyName("sessionExpiresAt")]
        public DateTimeOffset SessionExpiresAt { get; set; }

        /// <summary>
        /// Gets or Sets Staff
        /// </summary>
        [JsonPropertyName("staff")]
        public StaffUser Staff { get; set; }

        /// <summary>
        /// Gets or Sets RecoveryCodes
        /// </summary>
        [JsonPropertyName("recoveryCodes")]
        public List<string> RecoveryCodes { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffSession {\n");
            sb.Append("  Token: ").Append(Token).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
            sb.Append("  SessionExpiresAt: ").Append(SessionExpiresAt).Append("\n");
            sb.Append("  Staff: ").Append(Staff).Append("\n");
            // Appends the list type name, not the codes, so recovery codes never appear in this
            // text; Token, by contrast, is printed in full.
            sb.Append("  RecoveryCodes: ").Append(RecoveryCodes).Append("\n");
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
            // A null Token passes this check; only a string longer than 4096 characters fails, so
            // exactly 4096 is accepted.
            if (this.Token != null && this.Token.Length > 4096)
            {
                yield return new ValidationResult("Invalid value for Token, length must be less than 4096.", new [] { "Token" });
            }
        }
    }
}
