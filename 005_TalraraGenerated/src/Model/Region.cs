using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Region
    /// </summary>
    public class Region : IValidatableObject
    {
        /// <summary>
        /// Returns a new instance of <see cref="Region">.
        /// </summary>
        [JsonConstructor]
        public Region(string key, string label)
        {
            // Both values are stored as given; null is caught only by the converter.
            Key = key;
            Label = label;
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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Region {\n");
            sb.Append("  Key: ").Append(Key).Append('\n');
            sb.Append("  Label: ").Append(Label).Append('\n');
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// No validation rules apply beyond the converter's required and non-null checks.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
