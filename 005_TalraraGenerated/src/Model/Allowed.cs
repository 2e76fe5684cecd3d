using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Which verbs are currently enabled.
    /// </summary>
    public class Allowed : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Allowed" /> class.
        /// </summary>
        /// <param name="edit"> (required)</param>
        /// <param name="archive"> (required)</param>
        /// <param name="restore"> (required)</param>
        /// <param name="correct"> (required)</param>
        /// <param name="convert">convert</param>
        [JsonConstructor]
        public Allowed(Gate edit, Gate archive, Gate restore, CorrectionGate correct, Option<Gate> convert = default)
        {
            // Nothing here checks for null. A null gate passed in is caught only by
            // WriteProperties during serialisation.
            Edit = edit;
            Archive = archive;
            Restore = restore;
            Correct = correct;
            // Convert is optional. A default Option means absent, and the property is then omitted
            // when writing.
            ConvertOption = convert;
        }

        /// <summary>
        /// Gets or Sets Edit
        /// </summary>
        [JsonPropertyName("edit")]
        public Gate Edit { get; set; }

        /// <summary>
        /// Gets or Sets Archive
        /// </summary>
        [JsonPropertyName("archive")]
        public Gate Archive { get; set; }

        /// <summary>
        /// Gets or Sets Restore
        /// </summary>
        [JsonPropertyName("restore")]
        public Gate Restore { get; set; }

        /// <summary>
        /// Gets or Sets Correct
        /// </summary>
        [JsonPropertyName("correct")]
        public CorrectionGate Correct { get; set; }

        /// <summary>
        /// Used to track if the property is set (even to null).
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Gate> ConvertOption { get; private set; }

        /// <summary>
        /// Gets or Sets Convert
        /// </summary>
        [JsonPropertyName("convert")]
        public Gate Convert { get { return this.ConvertOption.Value!; } set { this.ConvertOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Allowed {\n");
            sb.Append("  Edit: ").Append(Edit).Append("\n");
            sb.Append("  Archive: ").Append(Archive).Append("\n");
            sb.Append("  Restore: ").Append(Restore).Append("\n");
            sb.Append("  Correct: ").Append(Correct).Append("\n");
            // When convert was never set, this prints the unset option's value rather than a gate.
            sb.Append("  Convert: ").Append(Convert).Append("\n");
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
            // No declared constraints; validation always yields no errors.
            yield break;
        }
    }
}
