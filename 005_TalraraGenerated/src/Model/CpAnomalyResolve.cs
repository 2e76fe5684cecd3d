#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using Talrara.Generated.Client;

using Environment = System.Environment;

namespace Talrara.Generated.Model {
    /// <summary>
    /// Payload to mark an anomaly resolved.
    /// </summary>
    public class CpAnomalyResolve : System.ComponentModel.DataAnnotations.IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="CpAnomalyResolve" /> class.
        /// </summary>
        /// <param name="note">note.</param>
        /// <param name="resolution">resolution (required).</param>
        [JsonConstructor]
        public CpAnomalyResolve(CpAnomalyResolution resolution, Option<string?> note = default)
        {
            // Resolution is required and non-nullable, so the constructor has no default for it.
            Resolution = resolution;
            // A default Option means "note absent", which the writer uses to leave the key out
            // entirely.
            NoteOption = note;
        }

        /// <summary>
        /// Gets or Sets Resolution
        /// </summary>
        /// <value>Gets or Sets Resolution</value>
        [JsonPropertyName("resolution")]
        public CpAnomalyResolution Resolution { get; set; }

        /// <summary>
        /// Used to track the state of NoteOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        /// <value>Gets or Sets Note</value>
        [JsonPropertyName("note")]
        public string Note { get { return this.NoteOption.Value; }  set { this.NoteOption = new(value); } }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpAnomalyResolve {\n");
            sb.Append("  Resolution: ").Append(Resolution).Append("\n");
            // An unset Note prints as an empty string.
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Note (string) maxLength
            if(this.Note != null && this.Note.Length > 1000)
            {
                // The check is Length > 1000, so exactly 1000 characters passes despite the
                // message saying "less than".
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 1000.", new [] { "Note" });
            }

            yield break;
        }
    }
}
