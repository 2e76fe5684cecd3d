using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpLedgerColumn
    /// </summary>
    public class CpLedgerColumn : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpLedgerColumn" /> class.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="required"></param>
        /// <param name="label"></param>
        /// <param name="headers"></param>
        [JsonConstructor]
        public CpLedgerColumn(string field, bool required, string label, List<string> headers)
        {
            Field = field;
            Required = required;
            Label = label;
            Headers = headers;
        }

        /// <summary>
        /// Gets or Sets Field
        /// </summary>
        [JsonPropertyName("field")]
        public string Field { get; set; }

        /// <summary>
        /// Gets or Sets Required
        /// </summary>
        [JsonPropertyName("required")]
        public bool Required { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Headers
        /// </summary>
        [JsonPropertyName("headers")]
        public List<string> Headers { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Headers is appended through List.ToString, which prints the type name rather than
            // the header texts.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpLedgerColumn {\n");
            sb.Append("  Field: ").Append(Field).Append("\n");
            sb.Append("  Required: ").Append(Required).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Headers: ").Append(Headers).Append("\n");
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
            // No constraints are declared on this type, so validation always yields no results.
            yield break;
        }
    }
}
