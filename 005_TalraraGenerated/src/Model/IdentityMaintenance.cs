using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Active maintenance window.
    /// </summary>
    public class IdentityMaintenance : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityMaintenance" /> class.
        /// </summary>
        [JsonConstructor]
        public IdentityMaintenance(bool on, string message)
        {
            // Constructor values are stored without checks; the converter rejects a null Message
            // when reading or writing.
            On = on;
            Message = message;
        }

        /// <summary>
        /// Gets or Sets On
        /// </summary>
        [JsonPropertyName("on")]
        public bool On { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentityMaintenance {\n");
            sb.Append("  On: ").Append(On).Append("\n");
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
            // No validation rules are declared, so validation always succeeds.
            yield break;
        }
    }
}
