using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// An endorsement of a sheet: who endorsed it and when. The participant is named by reference.
    /// </summary>
    public class SheetEndorsement : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SheetEndorsement" /> class.
        /// </summary>
        [JsonConstructor]
        public SheetEndorsement(string by, DateTimeOffset at)
        {
            // At is a value type and cannot be null; an unset At holds DateTimeOffset's default.
            By = by;
            At = at;
        }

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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SheetEndorsement {\n");
            sb.Append("  By: ").Append(By).Append("\n");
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
            // By can be an empty string; nothing checks it here.
            yield break;
        }
    }
}
