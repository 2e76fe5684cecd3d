using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Gate
    /// </summary>
    public class Gate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Gate" /> class.
        /// </summary>
        /// <param name="reason">reason.</param>
        /// <param name="text">text.</param>
        /// <param name="who">who.</param>
        /// <param name="ok">ok (required).</param>
        [JsonConstructor]
        public Gate(bool ok, Option<GateReason?> reason = default, Option<string?> text = default, Option<string?> who = default)
        {
            // Ok is required and non-nullable; the other three keep their Option so absent and
            // present stay distinct.
            Ok = ok;
            // An unset Option leaves Reason out on write; setting the property, even to null,
            // marks it set.
            ReasonOption = reason;
            TextOption = text;
            WhoOption = who;
        }
        
        /// <summary>
        /// Used to track the state of Reason
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<GateReason?> ReasonOption { get; private set; }
        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public GateReason? Reason { get { return this.ReasonOption.Value; } set { this.ReasonOption = new Option<GateReason?>(value); } }

        /// <summary>
        /// Gets or Sets Ok
        /// </summary>
        [JsonPropertyName("ok")]
        public bool Ok { get; set; }

        /// <summary>
        /// Used to track the state of Text
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TextOption { get; private set; }
        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string? Text { get { return this.TextOption.Value; } set { this.TextOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Who
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> WhoOption { get; private set; }
        /// <summary>
        /// Gets or Sets Who
        /// </summary>
        [JsonPropertyName("who")]
        public string? Who { get { return this.WhoOption.Value; } set { this.WhoOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Gate {\n");
            sb.Append("  Ok: ").Append(Ok).Append("\n");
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
            // No field rules apply, so validation always passes.
            yield break;
        }
    }
}
