using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NotifyTestResult
    /// </summary>
    public class NotifyTestResult : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyTestResult" /> class.
        /// </summary>
        [JsonConstructor]
        public NotifyTestResult(NotifyEvent @event, List<NotifyChannelResult> channels)
        {
            Event = @event;
            Channels = channels;
        }

        /// <summary>
        /// Gets or Sets Event
        /// </summary>
        
        [JsonPropertyName("event")]
        public NotifyEvent Event { get; set; }

        /// <summary>
        /// Gets or Sets Channels
        /// </summary>
        
        [JsonPropertyName("channels")]
        public List<NotifyChannelResult> Channels { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NotifyTestResult {\n");
            sb.Append("  Event: ").Append(Event).Append("\n");
            // Appends the List type name, not the individual channel results.
            sb.Append("  Channels: ").Append(Channels).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// No validation rules are applied to the event or the channel results.
        /// </summary>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }
}
