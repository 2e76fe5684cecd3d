using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model {
    /// <summary>
    /// Rejection details.
    /// </summary>
    public class IpcRejection : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcRejection" /> class.
        /// </summary>
        /// <param name="code">Reason code (required).</param>
        /// <param name="reason">Free-text reason (required).</param>
        /// <param name="by">Rejecting user (required).</param>
        /// <param name="at">Date (required).</param>
        [JsonConstructor]
        public IpcRejection(string code, string reason, string by, DateOnly at)
        {
            // The constructor accepts any values, nulls included; rules are applied only when
            // Validate is called.
            Code = code;
            Reason = reason;
            By = by;
            At = at;
        }

        /// <summary>
        /// Reason code
        /// </summary>
        /// <value>Reason code</value>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Free-text reason
        /// </summary>
        /// <value>Free-text reason</value>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Rejecting user
        /// </summary>
        /// <value>Rejecting user</value>
        [JsonPropertyName("by")]
        public string By { get; set; }

        /// <summary>
        /// Date
        /// </summary>
        /// <value>Date</value>
        [JsonPropertyName("at")]
        public DateOnly At { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcRejection {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  By: ").Append(By).Append("\n");
            // At is a date with no time part, printed using the current culture.
            sb.Append("  At: ").Append(At).Append("\n");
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
            // Code (string) minLength
            if (Code != null && Code.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", [ "Code" ]);
            }

            // Code is the only field checked; Reason and By accept any string, including empty.
            yield break;
        }
    }
}
