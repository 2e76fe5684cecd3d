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
    /// CostLineThread
    /// </summary>
    public class CostLineThread : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostLineThread" /> class.
        /// </summary>
        /// <param name="lineId">lineId (required).</param>
        /// <param name="messages">messages (required).</param>
        /// <param name="history">history (required).</param>
        [JsonConstructor]
        public CostLineThread(string lineId, List<CostReviewMessage> messages, List<CostLineChange> history)
        {
            // No null checks are made; both lists are kept as the same instances that were passed
            // in.
            LineId = lineId;
            Messages = messages;
            History = history;
        }

        /// <summary>
        /// Gets or Sets LineId
        /// </summary>
        [JsonPropertyName("lineId")]
        public string LineId { get; set; }

        /// <summary>
        /// Gets or Sets Messages
        /// </summary>
        [JsonPropertyName("messages")]
        public List<CostReviewMessage> Messages { get; set; }

        /// <summary>
        /// Gets or Sets History
        /// </summary>
        [JsonPropertyName("history")]
        public List<CostLineChange> History { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostLineThread {\n");
            sb.Append("  LineId: ").Append(LineId).Append("\n");
            // Appends the list's type name, not its items, since List does not override ToString.
            sb.Append("  Messages: ").Append(Messages).Append("\n");
            sb.Append("  History: ").Append(History).Append("\n");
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
            // Nothing is validated here; null lists or an empty lineId pass.
            yield break;
        }
    }
}
