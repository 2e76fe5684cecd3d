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
    /// ReadinessAdvisory
    /// </summary>
    public partial class ReadinessAdvisory : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadinessAdvisory" /> class.
        /// </summary>
        /// <param name="check">Check</param>
        /// <param name="state">State</param>
        /// <param name="target">Target</param>
        /// <param name="message">Message</param>
        [JsonConstructor]
        public ReadinessAdvisory(string check, ReadinessState state, string target, string message)
        {
            Check = check;
            State = state;
            Target = target;
            Message = message;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Check
        /// </summary>
        [JsonPropertyName("check")]
        public string Check { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public ReadinessState State { get; set; }

        /// <summary>
        /// Gets or Sets Target
        /// </summary>
        [JsonPropertyName("target")]
        public string Target { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadinessAdvisory {\n");
            sb.Append("  Check: ").Append(Check).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Target: ").Append(Target).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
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
