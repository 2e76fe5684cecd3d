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
    /// Result of test notification to all channels
    /// </summary>
    public class NotifyTestResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyTestResult" /> class.
        /// </summary>
        [JsonConstructor]
        public NotifyTestResult(NotifyEvent varEvent, List<NotifyChannelResult> channels)
        {
            // The constructor stores both values as given and does no null or content checks.
            // Those checks happen only in the JSON converter and in validation.
            Event = varEvent;
            Channels = channels;
        }

        /// <summary>
        /// Gets or Sets Event
        /// </summary>
        [Required]
        [JsonPropertyName("event")]
        public NotifyEvent Event { get; set; }

        /// <summary>
        /// Outcome per notification channel (webhook / Telegram / email)
        /// </summary>
        [Required]
        [JsonPropertyName("channels")]
        public List<NotifyChannelResult> Channels { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NotifyTestResult {\n");
            // Event and Channels are appended through their own ToString. A list prints its type
            // name rather than its items.
            sb.Append("  Event: ").Append(Event).Append("\n");
            sb.Append("  Channels: ").Append(Channels).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
    }
}
