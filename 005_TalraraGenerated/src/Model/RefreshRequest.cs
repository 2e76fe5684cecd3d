using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// RefreshRequest
    /// </summary>
    public class RefreshRequest : IValidatableObject
    {
        /// <summary>
        /// Returns a new instance of <see cref="RefreshRequest">.
        /// </summary>
        [JsonConstructor]
        public RefreshRequest(string refreshToken)
        {
            // No null check is made here; a null token is rejected only when writing.
            RefreshToken = refreshToken;
        }

        /// <summary>
        /// Gets or Sets RefreshToken
        /// </summary>
        [JsonPropertyName("refreshToken")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RefreshRequest {\n");
            // The refresh token is printed in plain text, so this output carries the token
            // wherever it is logged.
            sb.Append("  RefreshToken: ").Append(RefreshToken).Append('\n');
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// There are no extra rules; the only constraint is the non-null check in the converter.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
