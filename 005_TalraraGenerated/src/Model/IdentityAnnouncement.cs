using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Platform announcement.
    /// </summary>
    public class IdentityAnnouncement : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityAnnouncement" /> class.
        /// </summary>
        [JsonConstructor]
        public IdentityAnnouncement(string textAr, string textEn, string severity, DateTimeOffset? endsAt = default)
        {
            // Constructor values are stored without checks; null checks run only when the
            // converter reads or writes.
            TextAr = textAr;
            TextEn = textEn;
            Severity = severity;
            EndsAt = endsAt;
        }

        /// <summary>
        /// Gets or Sets TextAr
        /// </summary>
        [JsonPropertyName("textAr")]
        public string TextAr { get; set; }

        /// <summary>
        /// Gets or Sets TextEn
        /// </summary>
        [JsonPropertyName("textEn")]
        public string TextEn { get; set; }

        /// <summary>
        /// Gets or Sets Severity
        /// </summary>
        [JsonPropertyName("severity")]
        public string Severity { get; set; }

        /// <summary>
        /// Gets or Sets EndsAt
        /// </summary>
        [JsonPropertyName("endsAt")]
        public DateTimeOffset? EndsAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentityAnnouncement {\n");
            sb.Append("  TextAr: ").Append(TextAr).Append("\n");
            sb.Append("  TextEn: ").Append(TextEn).Append("\n");
            sb.Append("  Severity: ").Append(Severity).Append("\n");
            sb.Append("  EndsAt: ").Append(EndsAt).Append("\n");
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
            // No validation rules are declared, so validation always succeeds.
            yield break;
        }
    }
}
