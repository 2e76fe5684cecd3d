/*
 * Holds a receipt draft with two optional text fields, an attachment reference and a note. Each
 * field is kept in an Option, so a field that was never given can be told apart from one given as
 * null. The constructor stores the Options exactly as passed. The public string setters always
 * wrap the new value, null included, in a fresh Option. CostReceiptDraftJsonConverter reads those
 * Options to decide which JSON members to write, and Validate checks only the note's length.
 */
#nullable enable
namespace Talrara.Generated.Model
{
    public class CostReceiptDraft : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public CostReceiptDraft(Talrara.Generated.Client.Option<string> attachmentId = default, Talrara.Generated.Client.Option<string> note = default)
        {
            // The Options are stored as given, so a default Option stays unset and the converter's
            // WriteProperties leaves attachmentId out of the output.
            AttachmentIdOption = attachmentId;
            NoteOption = note;
        }

        /// <summary>
        /// Hidden from JSON and from editor member lists; JSON reaches this value through
        /// AttachmentId, whose setter replaces this Option.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> AttachmentIdOption
        {
            get;
            // Private set: outside code changes it only through AttachmentId, which marks it set
            // even when the new value is null.
            private set;
        }

        /// <summary>
        /// نتيجة الرفع (مرجع فقط — بدون bytes)
        /// </summary>
        /// <value>نتيجة الرفع (مرجع فقط — بدون bytes)</value>
        [System.Text.Json.Serialization.JsonPropertyName("attachmentId")]
        public string? AttachmentId { get { return this.AttachmentIdOption.Value; } set { this.AttachmentIdOption = new Talrara.Generated.Client.Option<string>(value); } }

        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> NoteOption
        {
            get;
            private set;
        }

        /// <summary>
        /// ملاحظة (اختيارية)
        /// </summary>
        /// <value>ملاحظة (اختيارية)</value>
        [System.Text.Json.Serialization.JsonPropertyName("note")]
        public string? Note { get { return this.NoteOption.Value; } set { this.NoteOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class CostReceiptDraft {\n");
            sb.Append("  AttachmentId: ").Append(AttachmentId).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Only lengths above 500 produce a result: a 500-character note passes and a
            // 501-character note fails. A null note is skipped.
            if (this.Note != null && this.Note.Length > 500)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 500.", new [] { "Note" });
            }

            // When the note passes, the sequence ends empty, which DataAnnotations validation
            // treats as valid.
            yield break;
        }
    }
}
