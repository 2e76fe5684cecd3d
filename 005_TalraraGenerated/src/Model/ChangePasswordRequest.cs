using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ChangePasswordRequest
    /// </summary>
    public class ChangePasswordRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordRequest" /> class.
        /// </summary>
        /// <param name="currentPassword">currentPassword</param>
        /// <param name="newPassword">newPassword</param>
        [JsonConstructor]
        public ChangePasswordRequest(string currentPassword, string newPassword)
        {
            // The constructor does not check lengths. Those rules are applied only when Validate
            // runs.
            CurrentPassword = currentPassword;
            NewPassword = newPassword;
        }

        /// <summary>
        /// Gets or Sets CurrentPassword
        /// </summary>
        [JsonPropertyName("currentPassword")]
        public string CurrentPassword { get; set; }

        /// <summary>
        /// Gets or Sets NewPassword
        /// </summary>
        [JsonPropertyName("newPassword")]
        public string NewPassword { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ChangePasswordRequest {\n");
            // The password values appear in clear text in the returned string.
            sb.Append("  CurrentPassword: ").Append(CurrentPassword).Append("\n");
            sb.Append("  NewPassword: ").Append(NewPassword).Append("\n");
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
            // Null values skip every length check here. A null is rejected only by the JSON
            // converter.
            if (this.CurrentPassword != null && this.CurrentPassword.Length > 256)
            {
                yield return new ValidationResult("Invalid value for CurrentPassword, length must be less than 256.", new [] { "CurrentPassword" });
            }

            // The limit is inclusive despite the message wording. A current password of exactly 8
            // characters passes, and one of 7 fails.
            if (this.CurrentPassword != null && this.CurrentPassword.Length < 8)
            {
                yield return new ValidationResult("Invalid value for CurrentPassword, length must be greater than 8.", new [] { "CurrentPassword" });
            }

            if (this.NewPassword != null && this.NewPassword.Length > 256)
            {
                yield return new ValidationResult("Invalid value for NewPassword, length must be less than 256.", new [] { "NewPassword" });
            }

            // New passwords need at least 10 characters, which is stricter than the 8 required for
            // the current one. Length counts UTF-16 code units, so a character outside the Basic
            // Multilingual Plane counts as 2.
            if (this.NewPassword != null && this.NewPassword.Length < 10)
            {
                yield return new ValidationResult("Invalid value for NewPassword, length must be greater than 10.", new [] { "NewPassword" });
            }
        }
    }
}
