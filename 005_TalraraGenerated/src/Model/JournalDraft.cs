using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// JournalDraft
    /// </summary>
    public class JournalDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JournalDraft" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public JournalDraft(string projectId, JournalKind kind, string text, Option<string> label = default, Option<DateTimeOffset?> at = default, Option<string> qty = default, Option<Unit?> unit = default, Option<string> money = default, Option<string> codeRef = default, Option<string> link = default, Option<List<string>> attachments = default)
        {
            // ProjectId, Kind and Text are plain required values. Every other field is an Option,
            // so "omitted" and "set to null" stay distinct when serialized.
            ProjectId = projectId;
            // Kind is non-nullable here, so every draft has a kind.
            Kind = kind;
            Text = text;
            LabelOption = label;
            AtOption = at;
            QtyOption = qty;
            UnitOption = unit;
            MoneyOption = money;
            CodeRefOption = codeRef;
            LinkOption = link;
            AttachmentsOption = attachments;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public JournalKind Kind { get; set; }

        /// <summary>
        /// Used to track the state of Unit
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Unit?> UnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit? Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new Option<Unit?>(value); } }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Used to track the state of Label
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> LabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get { return this.LabelOption.Value; } set { this.LabelOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of At
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> AtOption { get; private set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset? At { get { return this.AtOption.Value; } set { this.AtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of Qty
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> QtyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get { return this.QtyOption.Value; } set { this.QtyOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Money
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> MoneyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Money
        /// </summary>
        [JsonPropertyName("money")]
        public string Money { get { return this.MoneyOption.Value; } set { this.MoneyOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of CodeRef
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CodeRefOption { get; private set; }

        /// <summary>
        /// Gets or Sets CodeRef
        /// </summary>
        [JsonPropertyName("codeRef")]
        public string CodeRef { get { return this.CodeRefOption.Value; } set { this.CodeRefOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Link
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> LinkOption { get; private set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [JsonPropertyName("link")]
        public string Link { get { return this.LinkOption.Value; } set { this.LinkOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Attachments
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> AttachmentsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [JsonPropertyName("attachments")]
        public List<string> Attachments { get { return this.AttachmentsOption.Value; } set { this.AttachmentsOption = new Option<List<string>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Append(object) calls ToString on the list, which gives the type name rather than the
            // items.
            StringBuilder sb = new StringBuilder();
            sb.Append("class JournalDraft {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Money: ").Append(Money).Append("\n");
            sb.Append("  CodeRef: ").Append(CodeRef).Append("\n");
            sb.Append("  Link: ").Append(Link).Append("\n");
            sb.Append("  Attachments: ").Append(Attachments).Append("\n");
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
            // ProjectId needs at least one character; no upper bound or format is checked.
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });
            }

            // Text has the same bounds as in JournalCorrection: 1 to 4000 characters.
            if (this.Text != null && this.Text.Length > 4000)
            {
                yield return new ValidationResult("Invalid value for Text, length must be less than 4000.", new[] { "Text" });
            }

            if (this.Text != null && this.Text.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Text, length must be greater than 1.", new[] { "Text" });
            }

            // Label may be up to 60 characters, CodeRef up to 120 and Link up to 200. Link is
            // checked only for length, not as a URL.
            if (this.Label != null && this.Label.Length > 60)
            {
                yield return new ValidationResult("Invalid value for Label, length must be less than 60.", new[] { "Label" });
            }

            // Qty is capped at 16 characters in addition to the pattern below.
            if (this.Qty != null && this.Qty.Length > 16)
            {
                yield return new ValidationResult("Invalid value for Qty, length must be less than 16.", new[] { "Qty" });
            }

            if (this.QtyOption.Value != null)
            {
                // Draft quantities are non-negative, with 1 to 12 integer digits and up to 3
                // decimals. For example, "12.5" and "0.125" pass, while "-1" and "1.2345" fail.
                // The longest match is 12 + 1 + 3 = 16 characters, which equals the length cap.
                Regex regexQty = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
                if (false == regexQty.Match(this.QtyOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
                }
            }

            if (this.Money != null && this.Money.Length > 16)
            {
                yield return new ValidationResult("Invalid value for Money, length must be less than 16.", new[] { "Money" });
            }

            if (this.MoneyOption.Value != null)
            {
                // Money follows the same rule as in corrections: an optional minus and up to 15
                // digits. With the sign that is at most 16 characters, which matches the length
                // cap.
                Regex regexMoney = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
                if (false == regexMoney.Match(this.MoneyOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Money, must match a pattern of " + regexMoney, new [] { "Money" });
                }
            }

            if (this.CodeRef != null && this.CodeRef.Length > 120)
            {
                yield return new ValidationResult("Invalid value for CodeRef, length must be less than 120.", new[] { "CodeRef" });
            }

            // The Attachments items are not checked here.
            if (this.Link != null && this.Link.Length > 200)
            {
                yield return new ValidationResult("Invalid value for Link, length must be less than 200.", new[] { "Link" });
            }

            // Results are produced lazily, so callers see every failure only after enumerating the
            // whole sequence.
            yield break;
        }
    }
}
