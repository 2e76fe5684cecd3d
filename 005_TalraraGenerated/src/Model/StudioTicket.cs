using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioTicket
    /// </summary>
    public class StudioTicket : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioTicket" /> class.
        /// </summary>
        /// <param name="request">request.</param>
        /// <param name="messages">messages.</param>
        [JsonConstructor]
        public StudioTicket(StudioContactRequest request, List<StudioTicketMessage> messages)
        {
            // Both arguments are stored as they arrive; the converter guarantees neither is null
            // when it reads from JSON.
            Request = request;
            Messages = messages;
        }

        /// <summary>
        /// Gets or Sets Request
        /// </summary>
        [JsonPropertyName("request")]
        public StudioContactRequest Request { get; set; }

        /// <summary>
        /// Gets or Sets Messages
        /// </summary>
        [JsonPropertyName("messages")]
        public List<StudioTicketMessage> Messages { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class StudioTicket {\n");
            sb.Append("  Request: ").Append(Request).Append("\n");
            // A List prints its type name, not the messages, because StringBuilder.Append calls
            // the list's ToString.
            sb.Append("  Messages: ").Append(Messages).Append("\n");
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
            // Nothing is checked here; the converter enforces that Request and Messages are
            // present and not null.
            yield break;
        }
    }
}
