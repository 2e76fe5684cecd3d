using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SettlementDraft
    /// </summary>
    public class SettlementDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettlementDraft" /> class.
        /// </summary>
        /// <param name="lines">lines (required).</param>
        [JsonConstructor]
        public SettlementDraft(List<SettlementLineDraft> lines)
        {
            // The list is stored by reference; a null here is caught only when the object is
            // serialized.
            Lines = lines;
        }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public List<SettlementLineDraft> Lines { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SettlementDraft {\n");
            // Appends the list's type name, not its lines.
            sb.Append("  Lines: ").Append(Lines).Append("\n");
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
            // No rules are checked; an empty or null Lines passes validation.
            yield break;
        }
    }
}
