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
    /// ForgotPasswordRequest
    /// </summary>
    public class ForgotPasswordRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ForgotPasswordRequest" /> class.
        /// </summary>
        /// <param name="email">email (required).</param>
        [JsonConstructor]
        public ForgotPasswordRequest(string email)
        {
            Email = email;
        }
        
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ForgotPasswordRequest {\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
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
            // Lengths up to 254 pass; 255 or more fail, so the message's "less than" includes 254
            // itself.
            if (this.Email != null && this.Email.Length > 254)
            {
                // A null Email gives no result here; the converter enforces presence when reading
                // and writing.
                yield return new ValidationResult("Invalid value for Email, length must be less than 254.", new [] { "Email" });
            }
        }
    }
}
