using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CorrectionGate
    /// </summary>
    public class CorrectionGate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionGate" /> class.
        /// </summary>
        /// <param name="ok">ok (required).</param>
        /// <param name="kind">kind.</param>
        /// <param name="reason">reason.</param>
        /// <param name="text">text.</param>
        /// <param name="who">who.</param>
        [JsonConstructor]
        public CorrectionGate(
            bool ok,
            Option<CorrectionKind?> kind = default,
            Option<GateReason?> reason = default,
            Option<string?> text = default,
            Option<string?> who = default
        )
        {
            // Each Option keeps a field's presence apart from its value, so the writer can leave
            // out fields that were never set.
            Ok = ok;
            KindOption = kind;
            ReasonOption = reason;
            TextOption = text;
            WhoOption = who;
        }

        /// <summary>
        /// Used to track if the property is set (even if null).
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<CorrectionKind?> KindOption { get; private set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public CorrectionKind? Kind
        {
            get { return this.KindOption.Value; }
            // Any assignment, including null, marks the field as set, and the writer then includes
            // it.
            set { this.KindOption = new Option<CorrectionKind?>(value); }
        }

        /// <summary>
        /// Used to track if the property is set (even if null).
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<GateReason?> ReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public GateReason? Reason
        {
            get { return this.ReasonOption.Value; }
            set { this.ReasonOption = new Option<GateReason?>(value); }
        }

        /// <summary>
        /// Gets or Sets Ok
        /// </summary>
        [JsonPropertyName("ok")]
        public bool Ok { get; set; }

        /// <summary>
        /// Used to track if the property is set (even if null).
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text
        {
            // Text is declared non-nullable but returns null when the field is unset or was set to
            // null.
            get { return this.TextOption.Value; }
            set { this.TextOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track if the property is set (even if null).
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> WhoOption { get; private set; }

        /// <summary>
        /// Gets or Sets Who
        /// </summary>
        [JsonPropertyName("who")]
        public string Who
        {
            get { return this.WhoOption.Value; }
            set { this.WhoOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CorrectionGate {\n");
            sb.Append("  Ok: ").Append(Ok).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Who: ").Append(Who).Append("\n");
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
            // No rules apply, so Validate always succeeds, whatever the optional fields contain.
            yield break;
        }
    }
}
