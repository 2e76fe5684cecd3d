using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Payment-certification terms for one cumulative certificate (value only); durable domain wording lives in PaymentCertificateCommand
    /// </summary>
    public class CertificationTerms : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CertificationTerms" /> class.
        /// </summary>
        /// <param name="no">Cumulative certificate No— the LedgerPosition</param>
        /// <param name="freezesRates">Passages this certificate pays with frozen rates (those already priced before it)</param>
        /// <param name="retention">Retention withheld</param>
        /// <param name="advanceRecovered">Mobilization advance recovered this certificate</param>
        /// <param name="tax">VAT on the value after deductions</param>
        /// <param name="net">Net certified = gross − the rest</param>
        /// <param name="permanent">SOLE authority for what freezes — Path/stage names. Never derived; there is no implicit &quot;✓=freeze&quot;</param>
        /// <param name="correctionPath">The mechanism this certificate paid FULL for (routine until one is named — corrections are not per-cert by default)</param>
        /// <param name="other">Any fourth deduction (Defaults to null)</param>
        /// <param name="others">User-named extra deductions— PAID, never computed (Defaults to null)</param>
        /// <param name="advancePaid">The mobilization advance ISSUED this certificate (7.5-era leverage)</param>
        [JsonConstructor]
        public CertificationTerms(int no, List<string> freezesRates, string retention, string advanceRecovered, string tax, string net, List<string> permanent, string correctionPath, Option<string?> other = default, Option<List<TermsDeduction>?> others = default, Option<string?> advancePaid = default)
        {
            // Money amounts are kept as strings and are only checked to be whole numbers in
            // Validate, so construction accepts any text.
            No = no;
            FreezesRates = freezesRates;
            Retention = retention;
            AdvanceRecovered = advanceRecovered;
            Tax = tax;
            Net = net;
            Permanent = permanent;
            CorrectionPath = correctionPath;
            // The three optional amounts are kept as Options so an unset field can be told apart
            // from one set to null.
            OtherOption = other;
            OthersOption = others;
            AdvancePaidOption = advancePaid;
        }

        /// <summary>
        /// Cumulative certificate No— the LedgerPosition
        /// </summary>
        /// <value>Cumulative certificate No— the LedgerPosition</value>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Passages this certificate pays with frozen rates (those already priced before it)
        /// </summary>
        /// <value>Passages this certificate pays with frozen rates (those already priced before it)</value>
        [JsonPropertyName("freezesRates")]
        public List<string> FreezesRates { get; set; }

        /// <summary>
        /// Retention withheld
        /// </summary>
        /// <value>Retention withheld</value>
        [JsonPropertyName("retention")]
        public string Retention { get; set; }

        /// <summary>
        /// Mobilization advance recovered this certificate
        /// </summary>
        /// <value>Mobilization advance recovered this certificate</value>
        [JsonPropertyName("advanceRecovered")]
        public string AdvanceRecovered { get; set; }

        /// <summary>
        /// VAT on the value after deductions
        /// </summary>
        /// <value>VAT on the value after deductions</value>
        [JsonPropertyName("tax")]
        public string Tax { get; set; }

        /// <summary>
        /// Net certified = gross − the rest
        /// </summary>
        /// <value>Net certified = gross − the rest</value>
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// SOLE authority for what freezes — Path/stage names. Never derived; there is no implicit \&quot;✓&#x3D;freeze\&quot;
        /// </summary>
        /// <value>SOLE authority for what freezes — Path/stage names. Never derived; there is no implicit \&quot;✓&#x3D;freeze\&quot;</value>
        [JsonPropertyName("permanent")]
        public List<string> Permanent { get; set; }

        /// <summary>
        /// The mechanism this certificate paid FULL for (routine until one is named — corrections are not per-cert by default)
        /// </summary>
        /// <value>The mechanism this certificate paid FULL for (routine until one is named — corrections are not per-cert by default)</value>
        [JsonPropertyName("correctionPath")]
        public string CorrectionPath { get; set; }

        /// <summary>
        /// Any fourth deduction
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> OtherOption { get; private set; }

        /// <summary>
        /// Any fourth deduction
        /// </summary>
        /// <value>Any fourth deduction</value>
        [JsonPropertyName("other")]
        public string? Other { get { return this.OtherOption.Value; } set { this.OtherOption = new(value); } }

        /// <summary>
        /// User-named extra deductions— PAID, never computed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<TermsDeduction>?> OthersOption { get; private set; }

        /// <summary>
        /// User-named extra deductions— PAID, never computed
        /// </summary>
        /// <value>User-named extra deductions— PAID, never computed</value>
        [JsonPropertyName("others")]
        public List<TermsDeduction>? Others { get { return this.OthersOption.Value; } set { this.OthersOption = new(value); } }

        /// <summary>
        /// The mobilization advance ISSUED this certificate (7.5-era leverage)
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> AdvancePaidOption { get; private set; }

        /// <summary>
        /// The mobilization advance ISSUED this certificate (7.5-era leverage)
        /// </summary>
        /// <value>The mobilization advance ISSUED this certificate (7.5-era leverage)</value>
        [JsonPropertyName("advancePaid")]
        public string? AdvancePaid { get { return this.AdvancePaidOption.Value; } set { this.AdvancePaidOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class CertificationTerms {\n");
            sb.Append("  No: ").Append(No).Append("\n");
            // Lists are appended by their ToString, so this prints the list type name, not its
            // items.
            sb.Append("  FreezesRates: ").Append(FreezesRates).Append("\n");
            sb.Append("  Retention: ").Append(Retention).Append("\n");
            sb.Append("  AdvanceRecovered: ").Append(AdvanceRecovered).Append("\n");
            sb.Append("  Tax: ").Append(Tax).Append("\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
            sb.Append("  Permanent: ").Append(Permanent).Append("\n");
            sb.Append("  CorrectionPath: ").Append(CorrectionPath).Append("\n");
            sb.Append("  Other: ").Append(Other).Append("\n");
            sb.Append("  Others: ").Append(Others).Append("\n");
            sb.Append("  AdvancePaid: ").Append(AdvancePaid).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Certificate numbers count from 1; 0 and negatives are reported, and there is no
            // upper bound.
            if (this.No < 1)
            {
                yield return new ValidationResult("Invalid value for No, must be a value greater than or equal to 1.", new [] { "No" });
            }

            // Null required amounts are skipped here and are not reported; only non-null text is
            // checked against the pattern.
            if (this.Retention != null) {
                // Retention (string) pattern
                Regex retentionRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == retentionRegex.Match(this.Retention).Success)
                {
                    yield return new ValidationResult("Invalid value for Retention, must match a pattern of " + retentionRegex, new [] { "Retention" });
                }
            }

            if (this.AdvanceRecovered != null) {
                // AdvanceRecovered (string) pattern
                Regex advanceRecoveredRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == advanceRecoveredRegex.Match(this.AdvanceRecovered).Success)
                {
                    yield return new ValidationResult("Invalid value for AdvanceRecovered, must match a pattern of " + advanceRecoveredRegex, new [] { "AdvanceRecovered" });
                }
            }

            if (this.Tax != null) {
                // Tax (string) pattern
                Regex taxRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == taxRegex.Match(this.Tax).Success)
                {
                    yield return new ValidationResult("Invalid value for Tax, must match a pattern of " + taxRegex, new [] { "Tax" });
                }
            }

            if (this.Net != null) {
                // Net (string) pattern
                Regex netRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == netRegex.Match(this.Net).Success)
                {
                    yield return new ValidationResult("Invalid value for Net, must match a pattern of " + netRegex, new [] { "Net" });
                }
            }

            // An unset Other and one set to null both read as null here, so neither is reported.
            if (this.OtherOption.Value != null) {
                // Other (string) pattern
                Regex otherRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.OtherOption.Value != null && false == otherRegex.Match(this.OtherOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Other, must match a pattern of " + otherRegex, new [] { "Other" });
                }
            }

            // The Others list of deductions is not checked here; only AdvancePaid, the last single
            // amount, gets the pattern.
            if (this.AdvancePaidOption.Value != null) {
                // AdvancePaid (string) pattern
                Regex advancePaidRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.AdvancePaidOption.Value != null && false == advancePaidRegex.Match(this.AdvancePaidOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for AdvancePaid, must match a pattern of " + advancePaidRegex, new [] { "AdvancePaid" });
                }
            }

            yield break;
        }
    }
}
