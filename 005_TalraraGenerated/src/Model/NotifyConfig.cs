using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Notify configuration
    /// </summary>
    public class NotifyConfig : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyConfig" /> class.
        /// </summary>
        /// <param name="sse">sse (required).</param>
        /// <param name="webPush">webPush (required).</param>
        /// <param name="apns">apns (required).</param>
        /// <param name="wns">wns (required).</param>
        /// <param name="heartbeatSec">Heartbeat interval in seconds (required).</param>
        /// <param name="maxStreamSec">Maximum stream duration in seconds (required).</param>
        /// <param name="replayLimit">Maximum number of events replayed on reconnect (required).</param>
        [JsonConstructor]
        public NotifyConfig(bool sse, bool webPush, bool apns, bool wns, int heartbeatSec, int maxStreamSec, int replayLimit)
        {
            // Values are stored as given; no range check is made on the seconds or the limit.
            Sse = sse;
            WebPush = webPush;
            Apns = apns;
            Wns = wns;
            HeartbeatSec = heartbeatSec;
            MaxStreamSec = maxStreamSec;
            ReplayLimit = replayLimit;
        }

        /// <summary>
        /// Gets or Sets Sse
        /// </summary>
        [JsonPropertyName("sse")]
        public bool Sse { get; set; }

        /// <summary>
        /// Gets or Sets WebPush
        /// </summary>
        [JsonPropertyName("webPush")]
        public bool WebPush { get; set; }

        /// <summary>
        /// Gets or Sets Apns
        /// </summary>
        [JsonPropertyName("apns")]
        public bool Apns { get; set; }

        /// <summary>
        /// Gets or Sets Wns
        /// </summary>
        [JsonPropertyName("wns")]
        public bool Wns { get; set; }

        /// <summary>
        /// Heartbeat interval in seconds
        /// </summary>
        /// <value>Heartbeat interval in seconds</value>
        [JsonPropertyName("heartbeatSec")]
        public int HeartbeatSec { get; set; }

        /// <summary>
        /// Maximum stream duration in seconds
        /// </summary>
        /// <value>Maximum stream duration in seconds</value>
        [JsonPropertyName("maxStreamSec")]
        public int MaxStreamSec { get; set; }

        /// <summary>
        /// Maximum number of events replayed on reconnect
        /// </summary>
        /// <value>Maximum number of events replayed on reconnect</value>
        [JsonPropertyName("replayLimit")]
        public int ReplayLimit { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Booleans print in .NET form, "True" and "False", not JSON form.
            StringBuilder sb = new StringBuilder();
            sb.Append("class NotifyConfig {\n");
            sb.Append("  Sse: ").Append(Sse).Append("\n");
            sb.Append("  WebPush: ").Append(WebPush).Append("\n");
            sb.Append("  Apns: ").Append(Apns).Append("\n");
            sb.Append("  Wns: ").Append(Wns).Append("\n");
            sb.Append("  HeartbeatSec: ").Append(HeartbeatSec).Append("\n");
            sb.Append("  MaxStreamSec: ").Append(MaxStreamSec).Append("\n");
            sb.Append("  ReplayLimit: ").Append(ReplayLimit).Append("\n");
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
            // No bounds are enforced, so zero or negative intervals and limits pass validation.
            yield break;
        }
    }
}
