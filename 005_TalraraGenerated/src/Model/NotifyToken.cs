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
    /// Short-lived connect token, valid for one-shot use
    /// </summary>
    public class NotifyToken : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyToken" /> class.
        /// </summary>
        [JsonConstructor]
        public NotifyToken(string token, DateTimeOffset expiresAt)
        {
            // The token is stored as given. Its minimum length is enforced only in
            // IValidatableObject validation, not here.
            Token = token;
            ExpiresAt = expiresAt;
        }
        
        /// <summary>
        /// One-shot connect token, shown exactly once — presentation format with optional hyphen separators
        /// </summary>
        /// <value>One-shot connect token, shown exactly once — presentation format with optional hyphen separators</value>
        [JsonPropertyName("token")]
        public string Token { get; set; }

        /// <summary>
        /// When the token expires; it is single-use and must be delivered to a running handler within this window
        /// </summary>
        /// <value>When the token expires; it is single-use and must be delivered to a running handler within this window</value>
        [JsonPropertyName("expiresAt")]
        public DateTimeOffset ExpiresAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NotifyToken {\n");
            sb.Append("  Token: ").Append(Token).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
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
            // A null token is skipped here. It is rejected by the converter instead.
            if (Token != null)
            {
                // A token of exactly 16 characters passes, despite the message. Only 15 characters
                // or fewer is rejected.
                if (Token.Length < 16)
                {
                    yield return new ValidationResult("Invalid value for Token, length must be greater than 16.", new [] { "Token" });
                }
            }
        }
    }
}
