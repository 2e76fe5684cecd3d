#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PaymentDraft
    /// </summary>
    public partial class PaymentDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentDraft" /> class.
        /// </summary>
        /// <param name="amount">Amount</param>
        /// <param name="paidOn">PaidOn</param>
        /// <param name="reference">Reference</param>
        /// <param name="note">Note</param>
        /// <param name="reverses">Reverses</param>
        [JsonConstructor]
        public PaymentDraft(string amount, Option<System.DateOnly?> paidOn = default, Option<string> reference = default, Option<string?> note = default, Option<string?> reverses = default)
        {
            Amount = amount;
            PaidOnOption = paidOn;
            ReferenceOption = reference;
            NoteOption = note;
            ReversesOption = reverses;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Used to track the state of PaidOn
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<System.DateOnly?> PaidOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets PaidOn
        /// </summary>
        [JsonPropertyName("paidOn")]
        public System.DateOnly? PaidOn { get { return this.PaidOnOption; } set { this.PaidOnOption = new(value); } }

        /// <summary>
        /// Used to track the state of Reference
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> ReferenceOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [JsonPropertyName("reference")]
        public string Reference { get { return this.ReferenceOption; } set { this.ReferenceOption = new(value); } }

        /// <summary>
        /// Used to track the state of Note
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string? Note { get { return this.NoteOption; } set { this.NoteOption = new(value); } }

        /// <summary>
        /// Used to track the state of Reverses
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ReversesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reverses
        /// </summary>
        [JsonPropertyName("reverses")]
        public string? Reverses { get { return this.ReversesOption; } set { this.ReversesOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentDraft {\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  PaidOn: ").Append(PaidOn).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  Reverses: ").Append(Reverses).Append("\n");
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
            yield break;
        }
    }
}
