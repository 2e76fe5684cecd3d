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
    /// JournalCorrection
    /// </summary>
    public class JournalCorrection : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JournalCorrection" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public JournalCorrection(string text, Option<JournalKind?> kind = default, Option<string> qty = default, Option<Unit?> unit = default, Option<string> money = default)
        {
            // Only text is required. The other fields are Options, so an argument left out stays
            // unset and the converter omits it from the JSON, unlike a field that was set
            // explicitly.
            Text = text;
            // Kind and Unit are nullable here, unlike in JournalDraft, so a correction can carry
            // only the fields it changes.
            KindOption = kind;
            QtyOption = qty;
            UnitOption = unit;
            MoneyOption = money;
        }

        /// <summary>
        /// Used to track the state of Kind
        /// </summary>
        /// <remarks>
        /// Represents an value that can be null or undefined
        /// </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<JournalKind?> KindOption { get; private set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public JournalKind? Kind { get { return this.KindOption.Value; } set { this.KindOption = new Option<JournalKind?>(value); } }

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
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get; set; }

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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unset options and options set to null both print as empty, so this output cannot
            // tell them apart.
            StringBuilder sb = new StringBuilder();
            sb.Append("class JournalCorrection {\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Money: ").Append(Money).Append("\n");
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
            // Text must be 1 to 4000 characters long. A null Text yields no result here; it is
            // rejected only when serializing.
            if (this.Text != null && this.Text.Length > 4000)
            {
                yield return new ValidationResult("Invalid value for Text, length must be less than 4000.", new[] { "Text" });
            }

            if (this.Text != null && this.Text.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Text, length must be greater than 1.", new[] { "Text" });
            }

            // The quantity pattern allows an optional leading minus and any number of integer and
            // decimal digits. For example, "-2.5" and "10" pass, while ".5" and "2." fail. It is
            // looser than the JournalDraft pattern, which allows no sign.
            if (this.QtyOption.Value != null)
            {
                // The regex is built on every call. CultureInvariant keeps the match independent
                // of the current culture.
                Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (false == regexQty.Match(this.QtyOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
                }
            }

            // This length check and the pattern below both run, so one bad Money value can yield
            // two results.
            if (this.Money != null && this.Money.Length > 16)
            {
                yield return new ValidationResult("Invalid value for Money, length must be less than 16.", new[] { "Money" });
            }

            if (this.MoneyOption.Value != null)
            {
                // Money must be whole digits: an optional minus and 1 to 15 digits. For example,
                // "-1250" passes and "12.50" fails, because no decimal point is accepted.
                Regex regexMoney = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
                if (false == regexMoney.Match(this.MoneyOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Money, must match a pattern of " + regexMoney, new [] { "Money" });
                }
            }

            // Results are produced lazily, so all failures appear only after the caller enumerates
            // the whole sequence.
            yield break;
        }
    }
}
