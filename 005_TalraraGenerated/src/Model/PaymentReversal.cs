using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// Reverse a recorded payment.
    /// </summary>
    public class PaymentReversal : IValidatableObject
    { 
        /// <summary>
        /// The Option records whether paidOn was given at all, separately from its value, and the
        /// converter writes the field only when it is set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<DateOnly?> PaidOnOption { get; private set; }
        /// <summary>
        /// Gets or Sets PaidOn
        /// </summary>
        [JsonPropertyName("paidOn")]
        public DateOnly? PaidOn { get { return this.PaidOnOption.Value; } set { this.PaidOnOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string?> ReferenceOption { get; private set; }
        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [JsonPropertyName("reference")]
        public string? Reference { get { return this.ReferenceOption.Value; } set { this.ReferenceOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string?> NoteOption { get; private set; }
        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string? Note { get { return this.NoteOption.Value; } set { this.NoteOption = new(value); } }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentReversal" /> class.
        /// </summary>
        /// <param name="paidOn">paidOn.</param>
        /// <param name="reference">reference.</param>
        /// <param name="note">note.</param>
        [JsonConstructor]
        public PaymentReversal(Talrara.Generated.Client.Option<DateOnly?> paidOn = default, Talrara.Generated.Client.Option<string?> reference = default, Talrara.Generated.Client.Option<string?> note = default)
        {
            // Parameters left as default stay unset, so a reversal built with no arguments is
            // written as an empty object.
            PaidOnOption = paidOn;
            ReferenceOption = reference;
            NoteOption = note;
        }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentReversal {\n");
            sb.Append("  PaidOn: ").Append(PaidOn).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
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
            // A length of exactly 120 passes; only longer references fail.
            if (this.Reference != null && this.Reference.Length > 120)
            {
                yield return new ValidationResult("Invalid value for Reference, length must be less than 120.", [ "Reference" ]);
            }

            // A note of exactly 500 characters passes; only longer notes fail.
            if (this.Note != null && this.Note.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Note, length must be less than 500.", [ "Note" ]);
            }

            yield break;
        }
    }
}
