using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// WorkspaceBilling.ConflictSide
    /// </summary>
    public class ConflictSide : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConflictSide" /> class.
        /// </summary>
        /// <param name="display">display.</param>
        /// <param name="by">by.</param>
        /// <param name="at">at.</param>
        [JsonConstructor]
        public ConflictSide(string display, string by, DateTimeOffset at)
        {
            // Values are stored as given; non-null checks happen only in the converter.
            this.Display = display;
            this.By = by;
            this.At = at;
        }


        /// <summary>
        /// Gets or Sets Display
        /// </summary>
        [JsonPropertyName("display")]
        public string Display { get; set; }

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
            var sb = new StringBuilder();
            sb.Append("class ConflictSide {\n");
            sb.Append("  Display: ").Append(Display).Append("\n");
            sb.Append("  By: ").Append(By).Append("\n");
            // The timestamp prints with the current culture, unlike the fixed format the converter
            // writes.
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
            // Nothing is checked here; required fields are enforced only when reading or writing
            // JSON.
            yield break;
        }
    }
}
