using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NotifyPrefs
    /// </summary>
    public class NotifyPrefs : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyPrefs" /> class.
        /// </summary>
        [JsonConstructor]
        public NotifyPrefs(List<NotifyPref> kinds)
        {
            Kinds = kinds;
        }

        /// <summary>
        /// Gets or Sets Kinds
        /// </summary>
        
        [JsonPropertyName("kinds")]
        public List<NotifyPref> Kinds { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NotifyPrefs {\n");
            // Appending a List prints its type name rather than its items.
            sb.Append("  Kinds: ").Append(Kinds).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Performs no checks; a null Kinds is caught only when reading or writing JSON.
        /// </summary>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }
}
