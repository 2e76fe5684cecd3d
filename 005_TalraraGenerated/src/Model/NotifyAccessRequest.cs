using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NotifyAccessRequest
    /// </summary>
    public class NotifyAccessRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyAccessRequest" /> class.
        /// </summary>
        /// <param name="token">token (required).</param>
        [JsonConstructor]
        public NotifyAccessRequest(string token)
        {
            // No length or null check happens here; bounds are only enforced through Validate.
            Token = token;
        }

        /// <summary>
        /// Gets or Sets Token
        /// </summary>
        [JsonPropertyName("token")]
        public string Token { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The token is printed as is, so this text carries the raw credential.
            StringBuilder sb = new StringBuilder();
            sb.Append("class NotifyAccessRequest {\n");
            sb.Append("  Token: ").Append(Token).Append("\n");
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
            // Token (string) maxLength
            if (this.Token != null && this.Token.Length > 128)
            {
                // The check is strictly greater than 128, so a 128-character token passes even
                // though the message says less than 128.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Token, length must be less than 128.", new [] { "Token" });
            }

            // Token (string) minLength
            if (this.Token != null && this.Token.Length < 16)
            {
                // The check is strictly less than 16, so a 16-character token passes; a
                // 10-character token yields only this result, and both checks cannot fire at once.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Token, length must be greater than 16.", new [] { "Token" });
            }
        }
    }
}
