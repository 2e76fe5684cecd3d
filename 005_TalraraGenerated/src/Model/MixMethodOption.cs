#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A single choice display option.
    /// </summary>
    public partial class MixMethodOption :  IValidatableObject
    {
        /// <summary>
        /// The serializer binds "id" and "label" to these parameters by name, so renaming a
        /// parameter breaks deserialization.
        /// </summary>
        [JsonConstructor]
        public MixMethodOption(MixMethod id, string label)
        {
            Id = id;
            // Label is not checked here, so a null label can be stored; the converter's write path
            // throws on it later.
            Label = label;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public MixMethod Id { get; set; }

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
            // Values are appended with no escaping or quoting, so this output is for logs and
            // debugging, not for parsing.
            StringBuilder sb = new StringBuilder();
            sb.Append("class MixMethodOption {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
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
            // No rule is checked here, so Validate always reports the object as valid.
            yield break;
        }
    }
}
