using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffStepUp
    /// </summary>
    public class StaffStepUp : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StaffStepUp" /> class.
        /// </summary>
        /// <param name="steppedUpUntil">steppedUpUntil (required).</param>
        [JsonConstructor]
        public StaffStepUp(DateTimeOffset steppedUpUntil)
        {
            // Stored as given; nothing checks that the time lies in the future.
            SteppedUpUntil = steppedUpUntil;
        }

        /// <summary>
        /// Gets or Sets SteppedUpUntil
        /// </summary>
        [JsonPropertyName("steppedUpUntil")]
        public DateTimeOffset SteppedUpUntil { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffStepUp {\n");
            // Formatted with the current culture, so this text differs from the JSON form.
            sb.Append("  SteppedUpUntil: ").Append(SteppedUpUntil).Append("\n");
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
            // No field rules for this type.
            yield break;
        }
    }
}
