using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Correction
    /// </summary>
    public class Correction : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Correction" /> class.
        /// </summary>
        /// <param name="kind">kind (required).</param>
        /// <param name="text">text (required).</param>
        [JsonConstructor]
        public Correction(
            CorrectionKind kind,
            string text
        )
        {
            // Kind is a non-nullable enum, so it cannot be null; only Text can be null.
            Kind = kind;
            Text = text;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public CorrectionKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Correction {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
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
            // No rules apply, so Validate always succeeds, even for a null Text.
            yield break;
        }
    }
}
