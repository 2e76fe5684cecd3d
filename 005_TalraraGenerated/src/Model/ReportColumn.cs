using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model 
{ 
    /// <summary>
    /// ReportColumn
    /// </summary>
    public partial class ReportColumn : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportColumn" /> class.
        /// </summary>
        [JsonConstructor]
        public ReportColumn(string key, string header, bool numeric)
        {
            Key = key;
            Header = header;
            Numeric = numeric;
        }
        

        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        [JsonPropertyName("key")]
        
        public string Key { get; set; }

        /// <summary>
        /// Gets or Sets Header
        /// </summary>
        [JsonPropertyName("header")]
        
        public string Header { get; set; }

        /// <summary>
        /// Gets or Sets Numeric
        /// </summary>
        [JsonPropertyName("numeric")]
        
        public bool Numeric { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Appends Key and Header as-is, so a null shows as an empty value rather than
            // throwing.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReportColumn {\n");
            sb.Append("  Key: ").Append(Key).Append('\n');
            sb.Append("  Header: ").Append(Header).Append('\n');
            sb.Append("  Numeric: ").Append(Numeric).Append('\n');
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
            // No per-property rules are declared, so validation always succeeds. Non-null checks
            // are done only by the JSON converter.
            yield break;
        }
    }
}
