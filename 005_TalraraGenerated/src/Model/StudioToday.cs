#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioToday
    /// </summary>
    public partial class StudioToday : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioToday" /> class.
        /// </summary>
        /// <param name="tickets">Tickets</param>
        /// <param name="renewals">Renewals</param>
        /// <param name="expiringCodes">ExpiringCodes</param>
        /// <param name="failedPayments">FailedPayments</param>
        /// <param name="inGrace">InGrace</param>
        [JsonConstructor]
        public StudioToday(List<StudioTodayItem> tickets, List<StudioTodayItem> renewals, List<StudioTodayItem> expiringCodes, List<StudioTodayItem> failedPayments, List<StudioTodayItem> inGrace)
        {
            Tickets = tickets;
            Renewals = renewals;
            ExpiringCodes = expiringCodes;
            FailedPayments = failedPayments;
            InGrace = inGrace;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Tickets
        /// </summary>
        [JsonPropertyName("tickets")]
        public List<StudioTodayItem> Tickets { get; set; }

        /// <summary>
        /// Gets or Sets Renewals
        /// </summary>
        [JsonPropertyName("renewals")]
        public List<StudioTodayItem> Renewals { get; set; }

        /// <summary>
        /// Gets or Sets ExpiringCodes
        /// </summary>
        [JsonPropertyName("expiringCodes")]
        public List<StudioTodayItem> ExpiringCodes { get; set; }

        /// <summary>
        /// Gets or Sets FailedPayments
        /// </summary>
        [JsonPropertyName("failedPayments")]
        public List<StudioTodayItem> FailedPayments { get; set; }

        /// <summary>
        /// Gets or Sets InGrace
        /// </summary>
        [JsonPropertyName("inGrace")]
        public List<StudioTodayItem> InGrace { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioToday {\n");
            sb.Append("  Tickets: ").Append(Tickets).Append("\n");
            sb.Append("  Renewals: ").Append(Renewals).Append("\n");
            sb.Append("  ExpiringCodes: ").Append(ExpiringCodes).Append("\n");
            sb.Append("  FailedPayments: ").Append(FailedPayments).Append("\n");
            sb.Append("  InGrace: ").Append(InGrace).Append("\n");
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
            yield break;
        }
    }
}
