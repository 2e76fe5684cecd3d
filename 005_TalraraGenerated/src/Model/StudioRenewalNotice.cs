using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The renewal mail sent for a period.
    /// </summary>
    public class StudioRenewalNotice : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioRenewalNotice" /> class.
        /// </summary>
        /// <param name="kind">kind (required).</param>
        /// <param name="periodEnd">periodEnd (required).</param>
        /// <param name="recipients">recipients (required).</param>
        /// <param name="mailed">mailed (required).</param>
        /// <param name="sentAt">sentAt (required).</param>
        [JsonConstructor]
        public StudioRenewalNotice(string kind, DateTimeOffset periodEnd, int recipients, int mailed, DateTimeOffset sentAt)
        {
            // Values are stored as given. Kind may be null, and the counts are not range-checked.
            Kind = kind;
            PeriodEnd = periodEnd;
            Recipients = recipients;
            // Recipients and Mailed are separate counts. Nothing here ties one to the other, such
            // as Mailed not exceeding Recipients.
            Mailed = mailed;
            SentAt = sentAt;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public string Kind { get; set; }

        /// <summary>
        /// Gets or Sets PeriodEnd
        /// </summary>
        [JsonPropertyName("periodEnd")]
        public DateTimeOffset PeriodEnd { get; set; }

        /// <summary>
        /// Gets or Sets Recipients
        /// </summary>
        [JsonPropertyName("recipients")]
        public int Recipients { get; set; }

        /// <summary>
        /// Gets or Sets Mailed
        /// </summary>
        [JsonPropertyName("mailed")]
        public int Mailed { get; set; }

        /// <summary>
        /// Gets or Sets SentAt
        /// </summary>
        [JsonPropertyName("sentAt")]
        public DateTimeOffset SentAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioRenewalNotice {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            // DateTimeOffset is appended in its default format, which follows the current culture.
            // Output can differ between machines.
            sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append("\n");
            sb.Append("  Recipients: ").Append(Recipients).Append("\n");
            sb.Append("  Mailed: ").Append(Mailed).Append("\n");
            sb.Append("  SentAt: ").Append(SentAt).Append("\n");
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
            // No rules for this type. The method always returns an empty sequence.
            yield break;
        }
    }
}
