using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The tenant&#39;s licence and seat state
    /// </summary>
    public class License : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="License" /> class.
        /// </summary>
        /// <param name="seatsUsed">Distinct users with at least one assignment whose from ≤ today &lt; to. Derived; always recomputed (required).</param>
        /// <param name="seatsTotal">Licensed seats. (required).</param>
        /// <param name="activatedOn">Licence activation date. (required).</param>
        /// <param name="expiresOn">Licence expiry; null = no expiry.</param>
        /// <param name="breach">breach.</param>
        [JsonConstructor]
        public License(int seatsUsed, int seatsTotal, DateOnly activatedOn, DateOnly? expiresOn = default, Breach breach = default)
        {
            // The constructor performs no range checks. Negative seat counts are caught only when
            // Validate is run.
            SeatsUsed = seatsUsed;
            SeatsTotal = seatsTotal;
            ActivatedOn = activatedOn;
            ExpiresOn = expiresOn;
            Breach = breach;
        }

        /// <summary>
        /// Distinct users with at least one assignment whose from ≤ today &lt; to. Derived; always recomputed
        /// </summary>
        /// <value>Distinct users with at least one assignment whose from ≤ today &lt; to. Derived; always recomputed</value>
        [JsonPropertyName("seatsUsed")]
        public int SeatsUsed { get; set; }

        /// <summary>
        /// Licensed seats.
        /// </summary>
        /// <value>Licensed seats.</value>
        [JsonPropertyName("seatsTotal")]
        public int SeatsTotal { get; set; }

        /// <summary>
        /// Licence activation date.
        /// </summary>
        /// <value>Licence activation date.</value>
        [JsonPropertyName("activatedOn")]
        public DateOnly ActivatedOn { get; set; }

        /// <summary>
        /// Licence expiry; null = no expiry
        /// </summary>
        /// <value>Licence expiry; null = no expiry</value>
        [JsonPropertyName("expiresOn")]
        public DateOnly? ExpiresOn { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class License {\n");
            sb.Append("  SeatsUsed: ").Append(SeatsUsed).Append("\n");
            sb.Append("  SeatsTotal: ").Append(SeatsTotal).Append("\n");
            sb.Append("  ActivatedOn: ").Append(ActivatedOn).Append("\n");
            sb.Append("  ExpiresOn: ").Append(ExpiresOn).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // SeatsUsed (int) minimum
            if (this.SeatsUsed < (int)0)
            {
                // Zero is allowed and -1 is rejected. Validate does not compare SeatsUsed with
                // SeatsTotal, so a value such as 12 used of 10 passes here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SeatsUsed, must be a value greater than or equal to 0.", new [] { "SeatsUsed" });
            }

            // SeatsTotal (int) minimum
            if (this.SeatsTotal < (int)0)
            {
                // Zero licensed seats passes validation. ExpiresOn is not compared with
                // ActivatedOn.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SeatsTotal, must be a value greater than or equal to 0.", new [] { "SeatsTotal" });
            }

            yield break;
        }
    }
}
