using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    public partial class OwnerFundingDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OwnerFundingDraft" /> class.
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="amount">Decimal string. A negative positive-kind amount is REJECTED (positive\-kind entries must be \&gt; 0; only reversal kinds take a negative amount). No sign or thousands separators.</param>
        /// <param name="receivedOn"></param>
        /// <param name="currency">Omit for ledger currency. Non-ledger entries are valued at fxRate. (optional)</param>
        /// <param name="fxRate">Ledger-currency value of one unit of currency. Required when currency is non-ledger; Zero/negative REJECTED. (optional)</param>
        /// <param name="reference">Bank reference / note. (optional)</param>
        /// <param name="reverses">Required for kind \&quot;reversal\&quot; and only those. (optional)</param>
        [JsonConstructor]
        public OwnerFundingDraft(CpFundingKind kind, string amount, DateOnly receivedOn, Option<CpCurrency?> currency = default, Option<string?> fxRate = default, Option<string?> reference = default, Option<string?> reverses = default)
        {
            // Optional fields keep their Option wrappers so that unset fields are omitted on write
            // rather than sent as null.
            Kind = kind;
            Amount = amount;
            ReceivedOn = receivedOn;
            CurrencyOption = currency;
            FxRateOption = fxRate;
            ReferenceOption = reference;
            ReversesOption = reverses;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public CpFundingKind Kind { get; set; }

        /// <summary>
        /// Used to track the state of Currency
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CpCurrency?> CurrencyOption { get; private set; }

        /// <summary>
        /// Omit for ledger currency. Non-ledger entries are valued at fxRate.
        /// </summary>
        /// <value>Omit for ledger currency. Non-ledger entries are valued at fxRate.</value>
        [JsonPropertyName("currency")]
        public CpCurrency? Currency { get { return this.CurrencyOption.Value; } set { this.CurrencyOption = new Option<CpCurrency?>(value); } }

        /// <summary>
        /// Decimal string. A negative positive-kind amount is REJECTED (positive-kind entries must be &gt; 0; only reversal kinds take a negative amount). No sign or thousands separators
        /// </summary>
        /// <value>Decimal string. A negative positive-kind amount is REJECTED (positive-kind entries must be &gt; 0; only reversal kinds take a negative amount). No sign or thousands separators</value>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets ReceivedOn
        /// </summary>
        [JsonPropertyName("receivedOn")]
        public DateOnly ReceivedOn { get; set; }

        /// <summary>
        /// Used to track the state of FxRate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FxRateOption { get; private set; }

        /// <summary>
        /// Ledger-currency value of one unit of currency. Required when currency is non-ledger; Zero/negative REJECTED.
        /// </summary>
        /// <value>Ledger-currency value of one unit of currency. Required when currency is non-ledger; Zero/negative REJECTED.</value>
        [JsonPropertyName("fxRate")]
        public string FxRate { get { return this.FxRateOption.Value; } set { this.FxRateOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Reference
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ReferenceOption { get; private set; }

        /// <summary>
        /// Bank reference / note.
        /// </summary>
        /// <value>Bank reference / note.</value>
        [JsonPropertyName("reference")]
        public string Reference { get { return this.ReferenceOption.Value; } set { this.ReferenceOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Reverses
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ReversesOption { get; private set; }

        /// <summary>
        /// Required for kind \&quot;reversal\&quot; and only those
        /// </summary>
        /// <value>Required for kind \&quot;reversal\&quot; and only those</value>
        [JsonPropertyName("reverses")]
        public string Reverses { get { return this.ReversesOption.Value; } set { this.ReversesOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OwnerFundingDraft {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  ReceivedOn: ").Append(ReceivedOn).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  FxRate: ").Append(FxRate).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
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
            // Amount (string) pattern
            if (Amount != null)
            {
            // Accepts an optional leading minus, digits and an optional fraction, e.g. "12.50" or
            // "-3"; forms like "1,000", "+5", ".5" or "5." fail.
            Regex regexAmount = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (!regexAmount.Match(Amount).Success)
            {
                // Validation only checks the number format; whether the sign suits the kind is not
                // checked here.
                yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }
            }

            // FxRate (string) pattern
            if (this.FxRateOption.Value != null)
            {
            // fxRate uses the same pattern, so "0" and negative rates still pass this format
            // check.
            Regex regexFxRate = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);

            if (this.FxRateOption.Value != null && !regexFxRate.Match(this.FxRateOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for FxRate, must match a pattern of " + regexFxRate, new [] { "FxRate" });
            }
            }

            // Reference (string) maxLength
            if (this.Reference != null && this.Reference.Length > 200)
            {
                // The check is Length > 200, so a reference of exactly 200 characters passes
                // despite the message wording.
                yield return new ValidationResult("Invalid value for Reference, length must be less than 200.", new [] { "Reference" });
            }

            yield break;
        }
    }
}
