using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// PaymentLedger
    /// </summary>
    public class PaymentLedger : IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentLedger" /> class.
        /// </summary>
        /// <param name="projectId">projectId.</param>
        /// <param name="asOf">asOf.</param>
        /// <param name="termsDays">termsDays.</param>
        /// <param name="payments">payments.</param>
        /// <param name="certificates">certificates.</param>
        /// <param name="totals">totals.</param>
        /// <param name="nextDue">nextDue.</param>
        [JsonConstructor]
        public PaymentLedger(string projectId, DateTimeOffset asOf, int termsDays, List<Payment> payments, List<IpcPaymentState> certificates, PaymentTotals totals, DateOnly? nextDue = default)
        {
            ProjectId = projectId;
            AsOf = asOf;
            TermsDays = termsDays;
            Payments = payments;
            Certificates = certificates;
            Totals = totals;
            NextDue = nextDue;
        }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets AsOf
        /// </summary>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Gets or Sets TermsDays
        /// </summary>
        [JsonPropertyName("termsDays")]
        public int TermsDays { get; set; }

        /// <summary>
        /// Gets or Sets Payments
        /// </summary>
        [JsonPropertyName("payments")]
        public List<Payment> Payments { get; set; }

        /// <summary>
        /// Gets or Sets Certificates
        /// </summary>
        [JsonPropertyName("certificates")]
        public List<IpcPaymentState> Certificates { get; set; }

        /// <summary>
        /// Gets or Sets Totals
        /// </summary>
        [JsonPropertyName("totals")]
        public PaymentTotals Totals { get; set; }

        /// <summary>
        /// Gets or Sets NextDue
        /// </summary>
        [JsonPropertyName("nextDue")]
        public DateOnly? NextDue { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentLedger {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  TermsDays: ").Append(TermsDays).Append("\n");
            sb.Append("  Payments: ").Append(Payments).Append("\n");
            sb.Append("  Certificates: ").Append(Certificates).Append("\n");
            sb.Append("  Totals: ").Append(Totals).Append("\n");
            sb.Append("  NextDue: ").Append(NextDue).Append("\n");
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
            // A null ProjectId passes this check; only an empty string fails.
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", [ "ProjectId" ]);
            }

            // TermsDays must lie between 0 and 365 inclusive; a value outside that range gives one
            // result, since the two checks cannot both fail.
            if (this.TermsDays > 365)
            {
                yield return new ValidationResult("Invalid value for TermsDays, must be a value less than or equal to 365.", [ "TermsDays" ]);
            }

            if (this.TermsDays < 0)
            {
                yield return new ValidationResult("Invalid value for TermsDays, must be a value greater than or equal to 0.", [ "TermsDays" ]);
            }

            yield break;
        }
    }
}
