using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// VariationCounter
    /// </summary>
    public class VariationCounter : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariationCounter" /> class.
        /// </summary>
        /// <param name="reason">reason</param>
        /// <param name="justification">justification</param>
        [JsonConstructor]
        public VariationCounter(Option<VariationReason?> reason = default, Option<string?> justification = default)
        {
            // These are stored as the Option values themselves, so a property that was never
            // passed stays unset and is left out when the object is written.
            ReasonOption = reason;
            JustificationOption = justification;
        }

        /// <summary>
        /// Used to track the state of Reason
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<VariationReason?> ReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public VariationReason? Reason { get { return this.ReasonOption.Value; } set { this.ReasonOption = new Option<VariationReason?>(value); } }

        /// <summary>
        /// Used to track the state of Justification
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> JustificationOption { get; private set; }

        /// <summary>
        /// Gets or Sets Justification
        /// </summary>
        [JsonPropertyName("justification")]
        public string? Justification { get { return this.JustificationOption.Value; } set { this.JustificationOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // An unset property prints as an empty value, the same as one that was set to null.
            var sb = new StringBuilder();
            sb.Append("class VariationCounter {\n");
            sb.Append("  Reason: ").Append((object)Reason).Append("\n");
            sb.Append("  Justification: ").Append(Justification).Append("\n");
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
            // A null Justification passes validation. The limit counts UTF-16 code units, so 2000
            // is still valid and 2001 fails, even though the message reads "less than".
            if (this.Justification != null && this.Justification.Length > 2000)
            {
                yield return new ValidationResult("Invalid value for Justification, length must be less than 2000.", new [] { "Justification" });
            }
        }
    }
}
