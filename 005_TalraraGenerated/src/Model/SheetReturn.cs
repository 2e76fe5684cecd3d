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
    /// SheetReturn
    /// </summary>
    public partial class SheetReturn : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SheetReturn" /> class.
        /// </summary>
        /// <param name="reason">Reason</param>
        /// <param name="by">By</param>
        /// <param name="at">At</param>
        /// <param name="fromStatus">FromStatus</param>
        [JsonConstructor]
        public SheetReturn(string reason, string by, DateTimeOffset at, SheetStatus fromStatus)
        {
            Reason = reason;
            By = by;
            At = at;
            FromStatus = fromStatus;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets By
        /// </summary>
        [JsonPropertyName("by")]
        public string By { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Gets or Sets FromStatus
        /// </summary>
        [JsonPropertyName("fromStatus")]
        public SheetStatus FromStatus { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SheetReturn {\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  By: ").Append(By).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  FromStatus: ").Append(FromStatus).Append("\n");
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
