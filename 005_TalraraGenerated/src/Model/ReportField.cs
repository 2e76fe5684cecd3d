using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model 
{ 
    /// <summary>
    /// ReportField
    /// </summary>
    public partial class ReportField : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportField" /> class.
        /// </summary>
        [JsonConstructor]
        public ReportField(string key, string label, string value, bool required)
        {
            // Nothing is checked here. Null strings are rejected only when the object is read from
            // or written to JSON.
            Key = key;
            Label = label;
            Value = value;
            Required = required;
        }
        

        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        [JsonPropertyName("key")]
        
        public string Key { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets Required
        /// </summary>
        [JsonPropertyName("required")]
        
        public bool Required { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReportField {\n");
            sb.Append("  Key: ").Append(Key).Append('\n');
            sb.Append("  Label: ").Append(Label).Append('\n');
            // Value is printed unquoted, so an empty string and a missing value look the same in
            // this output.
            sb.Append("  Value: ").Append(Value).Append('\n');
            sb.Append("  Required: ").Append(Required).Append('\n');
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
            // Always succeeds: the Required flag is stored and sent, but nothing here enforces it
            // against Value.
            yield break;
        }
    }
}
