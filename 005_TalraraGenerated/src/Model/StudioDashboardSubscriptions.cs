using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioDashboardSubscriptions
    /// </summary>
    public class StudioDashboardSubscriptions : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioDashboardSubscriptions" /> class.
        /// </summary>
        /// <param name="paying">paying (required).</param>
        /// <param name="seatsPaid">seatsPaid (required).</param>
        /// <param name="seatsUsed">seatsUsed (required).</param>
        [JsonConstructor]
        public StudioDashboardSubscriptions(int paying, int seatsPaid, int seatsUsed)
        {
            // All three counts are required, and they are stored without any check.
            Paying = paying;
            SeatsPaid = seatsPaid;
            SeatsUsed = seatsUsed;
        }
        /// <summary>
        /// Gets or Sets Paying
        /// </summary>
        [JsonPropertyName("paying")]
        public int Paying { get; set; }

        /// <summary>
        /// Gets or Sets SeatsPaid
        /// </summary>
        [JsonPropertyName("seatsPaid")]
        public int SeatsPaid { get; set; }

        /// <summary>
        /// Gets or Sets SeatsUsed
        /// </summary>
        [JsonPropertyName("seatsUsed")]
        public int SeatsUsed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output has one line per count inside a class-style block.
            var sb = new StringBuilder();
            sb.Append("class StudioDashboardSubscriptions {\n");
            sb.Append("  Paying: ").Append(Paying).Append("\n");
            sb.Append("  SeatsPaid: ").Append(SeatsPaid).Append("\n");
            sb.Append("  SeatsUsed: ").Append(SeatsUsed).Append("\n");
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
            // No rules apply, so validation yields nothing. For example, SeatsUsed greater than
            // SeatsPaid, or negative counts, are not flagged.
            yield break;
        }
    }
}
