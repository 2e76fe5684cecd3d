using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FormulaRequest
    /// </summary>
    public class FormulaRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaRequest" /> class.
        /// </summary>
        /// <param name="formula">formula (required).</param>
        /// <param name="formulaKey">formulaKey.</param>
        [JsonConstructor]
        public FormulaRequest(FormulaKey formula, Option<string?> formulaKey = default)
        {
            // Formula is a non-nullable enum, so it always has a value once constructed.
            Formula = formula;
            // The Option records whether formulaKey was given at all, which decides whether it is
            // written.
            FormulaKeyOption = formulaKey;
        }

        /// <summary>
        /// Gets or Sets Formula
        /// </summary>
        [JsonPropertyName("formula")]
        public FormulaKey Formula { get; set; }

        /// <summary>
        /// Used to track the state of FormulaKey
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FormulaKeyOption { get; private set; }
        /// <summary>
        /// Gets or Sets FormulaKey
        /// </summary>
        [JsonPropertyName("formulaKey")]
        public string? FormulaKey { get { return this.FormulaKeyOption.Value; } set { this.FormulaKeyOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class FormulaRequest {\n");
            sb.Append("  Formula: ").Append(Formula).Append("\n");
            sb.Append("  FormulaKey: ").Append(FormulaKey).Append("\n");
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
            // Lengths 1 to 32 pass; 33 or more fail, so "less than 32" in the message includes 32.
            if (this.FormulaKey != null && this.FormulaKey.Length > 32)
            {
                yield return new ValidationResult("Invalid value for FormulaKey, length must be less than 32.", new [] { "FormulaKey" });
            }

            // Only the empty string fails here; a length of 1 is accepted despite "greater than 1"
            // in the message.
            if (this.FormulaKey != null && this.FormulaKey.Length < 1)
            {
                yield return new ValidationResult("Invalid value for FormulaKey, length must be greater than 1.", new [] { "FormulaKey" });
            }
        }
    }
}
