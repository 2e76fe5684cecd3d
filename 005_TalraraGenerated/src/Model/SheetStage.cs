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
    /// A sheet&#x27;s stamp on a signing step \&quot;measured\&quot; | \&quot;checked\&quot; | \&quot;endorsed\&quot; | \&quot;approved\&quot;.
    /// </summary>
    public class SheetStage : IValidatableObject
    {
        /// <summary>
        /// A sheet&#x27;s stamp on a signing step \&quot;measured\&quot; | \&quot;checked\&quot; | \&quot;endorsed\&quot; | \&quot;approved\&quot;.
        /// </summary>
        /// <param name="step"></param>
        /// <param name="by"></param>
        /// <param name="at"></param>
        [JsonConstructor]
        public SheetStage(SheetStageStep step, string by, Option<DateTimeOffset?> at = default)
        {
            // At is optional; the default Option leaves it unset so the converter writes no "at"
            // property.
            Step = step;
            By = by;
            AtOption = at;
        }

        /// <summary>
        /// Gets or Sets Step
        /// </summary>
        [JsonPropertyName("step")]
        public SheetStageStep Step { get; set; }

        /// <summary>
        /// Gets or Sets By
        /// </summary>
        [JsonPropertyName("by")]
        public string By { get; set; }

        /// <summary>
        /// Used to track the state of At
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> AtOption { get; private set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset? At
        {
            // Reading At when unset gives null, the same as when it was set to null; use
            // AtOption.IsSet to tell them apart.
            get{ return this.AtOption.Value; }
            // Any assignment, including null, marks At as set, so a later write will include it.
            set{ this.AtOption = new Option<DateTimeOffset?>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SheetStage {\n");
            sb.Append("  Step: ").Append(Step).Append("\n");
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints are declared for this model, so validation never yields a result.
            yield break;
        }
    }
}
