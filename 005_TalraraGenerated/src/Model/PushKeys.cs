using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Browser PushSubscription keys — p256dh (recipient public key) and auth (shared secret). Both base64url-encoded.
    /// </summary>
    public partial class PushKeys : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PushKeys" /> class.
        /// </summary>
        /// <param name="p256dh">Recipient public key, base64url-encoded. 88 chars is the typical P-256 uncompressed key length..</param>
        /// <param name="auth">Shared authentication secret, base64url-encoded. Typically 22 chars (16 raw bytes)..</param>
        [JsonConstructor]
        public PushKeys(string p256dh, string auth)
        {
            P256dh = p256dh;
            Auth = auth;
        }

        /// <summary>
        /// Recipient public key, base64url-encoded. 88 chars is the typical P-256 uncompressed key length.
        /// </summary>
        /// <value>Recipient public key, base64url-encoded. 88 chars is the typical P-256 uncompressed key length.</value>
        [JsonPropertyName("p256dh")]
        public string P256dh { get; set; }

        /// <summary>
        /// Shared authentication secret, base64url-encoded. Typically 22 chars (16 raw bytes).
        /// </summary>
        /// <value>Shared authentication secret, base64url-encoded. Typically 22 chars (16 raw bytes).</value>
        [JsonPropertyName("auth")]
        public string Auth { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PushKeys {\n");
            sb.Append("  P256dh: ").Append(P256dh).Append("\n");
            sb.Append("  Auth: ").Append(Auth).Append("\n");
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
            // Both bounds are inclusive. A length of 200 passes and 201 fails; the upper bound
            // allows values longer than the 88 chars typical for P-256.
            if (this.P256dh != null && this.P256dh.Length > 200)
            {
                yield return new ValidationResult("Invalid value for P256dh, length must be less than 200.", new [] { "P256dh" });
            }

            // Only the empty string fails this check, since a length of 1 passes despite the
            // "greater than 1" wording. Null skips both checks.
            if (this.P256dh != null && this.P256dh.Length < 1)
            {
                yield return new ValidationResult("Invalid value for P256dh, length must be greater than 1.", new [] { "P256dh" });
            }

            // A length of 100 passes and 101 fails. This is well above the 22 chars that 16 raw
            // bytes take in base64url.
            if (this.Auth != null && this.Auth.Length > 100)
            {
                yield return new ValidationResult("Invalid value for Auth, length must be less than 100.", new [] { "Auth" });
            }

            // Rejects only the empty string. A null Auth is not reported here.
            if (this.Auth != null && this.Auth.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Auth, length must be greater than 1.", new [] { "Auth" });
            }
        }
    }
}
