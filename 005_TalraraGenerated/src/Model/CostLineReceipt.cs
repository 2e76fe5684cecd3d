using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostLineReceipt
    /// </summary>
    public class CostLineReceipt : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum CpReceiptPhoto for value: photo
            /// </summary>
            CpReceiptPhoto = 1,

            /// <summary>
            /// Enum CpReceiptNote for value: note
            /// </summary>
            CpReceiptNote = 2,
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>A <see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is exact and case-sensitive, so "Photo" or " photo" is not accepted.
            if (value.Equals("photo"))
                return KindEnum.CpReceiptPhoto;

            if (value.Equals("note"))
                return KindEnum.CpReceiptNote;

            // Unknown text throws here; callers that must tolerate it use the OrDefault form
            // instead, which returns null.
            throw new NotImplementedException($"Could not convert value to type KindEnum: \u0027{value}\u0027");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>A <see cref="KindEnum"/>?</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            if (value.Equals("photo"))
                return KindEnum.CpReceiptPhoto;

            if (value.Equals("note"))
                return KindEnum.CpReceiptNote;

            // Null signals an unrecognized value, letting the caller choose its own error.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>A Json value.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Every enum member needs a branch here and in both parsers, or writing that member
            // throws.
            if (value == KindEnum.CpReceiptPhoto)
                return "photo";

            if (value == KindEnum.CpReceiptNote)
                return "note";

            throw new NotImplementedException($"Value could not be handled: \u0027{value}\u0027");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="CostLineReceipt" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="kind">kind (required).</param>
        /// <param name="note">note (required).</param>
        /// <param name="attachedAt">attachedAt (required).</param>
        /// <param name="attachedBy">attachedBy (required).</param>
        /// <param name="attachmentId">attachmentId (required).</param>
        /// <param name="sha256">sha256 (required).</param>
        /// <param name="paper">paper.</param>
        [JsonConstructor]
        public CostLineReceipt(string id, KindEnum kind, string note, DateTimeOffset attachedAt, string attachedBy, string? attachmentId = default, string? sha256 = default, Option<bool?> paper = default)
        {
            // No null checks are made here; the converter checks required values before calling.
            Id = id;
            Kind = kind;
            Note = note;
            AttachedAt = attachedAt;
            AttachedBy = attachedBy;
            AttachmentId = attachmentId;
            Sha256 = sha256;
            // The option is kept as given, so an unset paper stays unset and is left out when
            // written, while a set value is written.
            PaperOption = paper;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or Sets AttachedAt
        /// </summary>
        [JsonPropertyName("attachedAt")]
        public DateTimeOffset AttachedAt { get; set; }

        /// <summary>
        /// Gets or Sets AttachedBy
        /// </summary>
        [JsonPropertyName("attachedBy")]
        public string AttachedBy { get; set; }

        /// <summary>
        /// Gets or Sets AttachmentId
        /// </summary>
        [JsonPropertyName("attachmentId")]
        public string? AttachmentId { get; set; }

        /// <summary>
        /// Gets or Sets Sha256
        /// </summary>
        [JsonPropertyName("sha256")]
        public string? Sha256 { get; set; }

        /// <summary>
        /// Used to track the state of Paper
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PaperOption { get; private set; }

        /// <summary>
        /// Gets or Sets Paper
        /// </summary>
        [JsonPropertyName("paper")]
        public bool? Paper { get { return this.PaperOption.Value; } set { this.PaperOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostLineReceipt {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  AttachedAt: ").Append(AttachedAt).Append("\n");
            sb.Append("  AttachedBy: ").Append(AttachedBy).Append("\n");
            sb.Append("  AttachmentId: ").Append(AttachmentId).Append("\n");
            sb.Append("  Sha256: ").Append(Sha256).Append("\n");
            sb.Append("  Paper: ").Append(Paper).Append("\n");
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
            // Nothing is validated at this level.
            yield break;
        }
    }
}
