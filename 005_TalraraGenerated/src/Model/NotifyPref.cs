using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NotifyPref
    /// </summary>
    public class NotifyPref : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyPref" /> class.
        /// </summary>
        [JsonConstructor]
        public NotifyPref(NotifyPrefKind kind, bool alert)
        {
            Kind = kind;
            Alert = alert;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        
        [JsonPropertyName("kind")]
        public NotifyPrefKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Alert
        /// </summary>
        
        [JsonPropertyName("alert")]
        public bool Alert { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NotifyPref {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Alert: ").Append(Alert).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// No rule-based checks are made here; required and non-null fields are enforced only by
        /// the JSON converter when reading.
        /// </summary>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }
}
