/*
 * Holds one snapshot of float and funding figures as a JSON-bound data object: numeric fields
 * travel as strings, flags as booleans, alongside a list of OwnerFundingEntry items and an AsOf
 * timestamp. System.Text.Json builds instances through the marked constructor, whose parameter
 * names line up with the JsonPropertyName keys. Seven optional fields are kept in Option wrappers
 * behind plain-typed properties, so writing through such a property replaces its wrapper. ToString
 * renders every field as text, and the IValidatableObject check tests the numeric string fields
 * against a signed-integer pattern, yielding one result per failing field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model {
    /// <summary>
    /// CostFloat
    /// </summary>
    public class CostFloat : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostFloat" /> class.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public CostFloat(string @float, bool dueToEngineer, string advances, string spent, string feeToDate, string feePaid, string liability, string funding, string balanceDue, string balanceText, bool lowFloat, string last7DaysSpend, string requestText, List<OwnerFundingEntry> entries, DateTimeOffset asOf, int? daysLeft = default, Talrara.Generated.Client.Option<string> lowFloatBy = default, Talrara.Generated.Client.Option<string> lowFloatLimit = default, Talrara.Generated.Client.Option<string> lowFloatText = default, Talrara.Generated.Client.Option<string> basisText = default, Talrara.Generated.Client.Option<string> unbilledSpend = default, Talrara.Generated.Client.Option<bool?> closed = default, Talrara.Generated.Client.Option<string> closedText = default)
        {
            // The @ prefix lets the C# keyword float serve as the parameter name while it still
            // reads "float" for matching the JSON key; the raw string is stored as is, with no
            // format check until Validate runs.
            Float = @float;
            DueToEngineer = dueToEngineer;
            Advances = advances;
            Spent = spent;
            FeeToDate = feeToDate;
            FeePaid = feePaid;
            Liability = liability;
            Funding = funding;
            BalanceDue = balanceDue;
            BalanceText = balanceText;
            LowFloat = lowFloat;
            Last7DaysSpend = last7DaysSpend;
            RequestText = requestText;
            // Entries keeps the very list reference passed in; a null list is accepted here, since
            // nothing in this class checks it.
            Entries = entries;
            // AsOf is a non-nullable DateTimeOffset, so it always holds some value; a default one
            // is DateTimeOffset.MinValue rather than null.
            AsOf = asOf;
            // DaysLeft is a plain nullable int rather than an Option, so an omitted argument and
            // an explicit null both end up as the same null here.
            DaysLeft = daysLeft;
            // The seven Option parameters are stored as given, bypassing the wrapper properties'
            // setters; because the Option properties have private setters, outside code can
            // afterwards change one only through its plain property, which wraps the new value,
            // null included, in a freshly constructed Option.
            LowFloatByOption = lowFloatBy;
            LowFloatLimitOption = lowFloatLimit;
            LowFloatTextOption = lowFloatText;
            BasisTextOption = basisText;
            UnbilledSpendOption = unbilledSpend;
            // Closed uses Option<bool?>, so the wrapped value can itself be null, and reading
            // Closed returns that bool? straight from ClosedOption.Value.
            ClosedOption = closed;
            ClosedTextOption = closedText;
        }
        
        /// <summary>
        /// Gets or Sets Float
        /// </summary>
        [JsonPropertyName("float")]
        public string Float { get; set; }

        /// <summary>
        /// Gets or Sets DueToEngineer
        /// </summary>
        [JsonPropertyName("dueToEngineer")]
        public bool DueToEngineer { get; set; }

        /// <summary>
        /// Gets or Sets Advances
        /// </summary>
        [JsonPropertyName("advances")]
        public string Advances { get; set; }

        /// <summary>
        /// Gets or Sets Spent
        /// </summary>
        [JsonPropertyName("spent")]
        public string Spent { get; set; }

        /// <summary>
        /// Gets or Sets FeeToDate
        /// </summary>
        [JsonPropertyName("feeToDate")]
        public string FeeToDate { get; set; }

        /// <summary>
        /// Gets or Sets FeePaid
        /// </summary>
        [JsonPropertyName("feePaid")]
        public string FeePaid { get; set; }

        /// <summary>
        /// Gets or Sets Liability
        /// </summary>
        [JsonPropertyName("liability")]
        public string Liability { get; set; }

        /// <summary>
        /// Gets or Sets Funding
        /// </summary>
        [JsonPropertyName("funding")]
        public string Funding { get; set; }

        /// <summary>
        /// Gets or Sets BalanceDue
        /// </summary>
        [JsonPropertyName("balanceDue")]
        public string BalanceDue { get; set; }

        /// <summary>
        /// Gets or Sets BalanceText
        /// </summary>
        [JsonPropertyName("balanceText")]
        public string BalanceText { get; set; }

        /// <summary>
        /// Gets or Sets LowFloat
        /// </summary>
        [JsonPropertyName("lowFloat")]
        public bool LowFloat { get; set; }

        /// <summary>
        /// Gets or Sets Last7DaysSpend
        /// </summary>
        [JsonPropertyName("last7DaysSpend")]
        public string Last7DaysSpend { get; set; }

        /// <summary>
        /// Gets or Sets RequestText
        /// </summary>
        [JsonPropertyName("requestText")]
        public string RequestText { get; set; }

        /// <summary>
        /// Gets or Sets Entries
        /// </summary>
        [JsonPropertyName("entries")]
        public List<OwnerFundingEntry> Entries { get; set; }

        /// <summary>
        /// Gets or Sets AsOf
        /// </summary>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Gets or Sets DaysLeft
        /// </summary>
        [JsonPropertyName("daysLeft")]
        public int? DaysLeft { get; set; }

        /// <summary>
        /// Used to track the state of LowFloatBy
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> LowFloatByOption { get; private set; }

        /// <summary>
        /// Gets or Sets LowFloatBy
        /// </summary>
        [JsonPropertyName("lowFloatBy")]
        public string LowFloatBy { get { return this.LowFloatByOption.Value; } set { this.LowFloatByOption = new Talrara.Generated.Client.Option<string>(value); } }
        /// <summary>
        /// Used to track the state of LowFloatLimit
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> LowFloatLimitOption { get; private set; }

        /// <summary>
        /// Gets or Sets LowFloatLimit
        /// </summary>
        [JsonPropertyName("lowFloatLimit")]
        public string LowFloatLimit { get { return this.LowFloatLimitOption.Value; } set { this.LowFloatLimitOption = new Talrara.Generated.Client.Option<string>(value); } }
        /// <summary>
        /// Used to track the state of LowFloatText
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> LowFloatTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets LowFloatText
        /// </summary>
        [JsonPropertyName("lowFloatText")]
        public string LowFloatText { get { return this.LowFloatTextOption.Value; } set { this.LowFloatTextOption = new Talrara.Generated.Client.Option<string>(value); } }
        /// <summary>
        /// Used to track the state of BasisText
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> BasisTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets BasisText
        /// </summary>
        [JsonPropertyName("basisText")]
        public string BasisText { get { return this.BasisTextOption.Value; } set { this.BasisTextOption = new Talrara.Generated.Client.Option<string>(value); } }
        /// <summary>
        /// Used to track the state of UnbilledSpend
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> UnbilledSpendOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnbilledSpend
        /// </summary>
        [JsonPropertyName("unbilledSpend")]
        public string UnbilledSpend { get { return this.UnbilledSpendOption.Value; } set { this.UnbilledSpendOption = new Talrara.Generated.Client.Option<string>(value); } }
        /// <summary>
        /// Used to track the state of Closed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<bool?> ClosedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Closed
        /// </summary>
        [JsonPropertyName("closed")]
        public bool? Closed { get { return this.ClosedOption.Value; } set { this.ClosedOption = new Talrara.Generated.Client.Option<bool?>(value); } }
        /// <summary>
        /// Used to track the state of ClosedText
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> ClosedTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets ClosedText
        /// </summary>
        [JsonPropertyName("closedText")]
        public string ClosedText { get { return this.ClosedTextOption.Value; } set { this.ClosedTextOption = new Talrara.Generated.Client.Option<string>(value); } }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text has a "class CostFloat {" header, one "  Name: value" line per property in
            // declaration order, then "}"; StringBuilder.Append adds nothing for null, so a null
            // string or empty nullable shows as a bare label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostFloat {\n");
            sb.Append("  Float: ").Append(Float).Append("\n");
            // Booleans go through bool.ToString and print as True or False.
            sb.Append("  DueToEngineer: ").Append(DueToEngineer).Append("\n");
            sb.Append("  Advances: ").Append(Advances).Append("\n");
            sb.Append("  Spent: ").Append(Spent).Append("\n");
            sb.Append("  FeeToDate: ").Append(FeeToDate).Append("\n");
            sb.Append("  FeePaid: ").Append(FeePaid).Append("\n");
            sb.Append("  Liability: ").Append(Liability).Append("\n");
            sb.Append("  Funding: ").Append(Funding).Append("\n");
            sb.Append("  BalanceDue: ").Append(BalanceDue).Append("\n");
            sb.Append("  BalanceText: ").Append(BalanceText).Append("\n");
            sb.Append("  LowFloat: ").Append(LowFloat).Append("\n");
            sb.Append("  Last7DaysSpend: ").Append(Last7DaysSpend).Append("\n");
            sb.Append("  RequestText: ").Append(RequestText).Append("\n");
            // Append(object) calls List<T>.ToString, which gives the list's type name rather than
            // its contents, so the individual OwnerFundingEntry items never appear in this text.
            sb.Append("  Entries: ").Append(Entries).Append("\n");
            // AsOf is formatted by DateTimeOffset.ToString with the current culture, so the
            // timestamp layout depends on the thread's culture settings.
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  DaysLeft: ").Append(DaysLeft).Append("\n");
            // The optional fields are read through their plain properties, which means through
            // each Option's Value.
            sb.Append("  LowFloatBy: ").Append(LowFloatBy).Append("\n");
            sb.Append("  LowFloatLimit: ").Append(LowFloatLimit).Append("\n");
            sb.Append("  LowFloatText: ").Append(LowFloatText).Append("\n");
            sb.Append("  BasisText: ").Append(BasisText).Append("\n");
            sb.Append("  UnbilledSpend: ").Append(UnbilledSpend).Append("\n");
            // A null Closed prints nothing after the label; otherwise True or False.
            sb.Append("  Closed: ").Append(Closed).Append("\n");
            sb.Append("  ClosedText: ").Append(ClosedText).Append("\n");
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
            // As an iterator this method runs its checks lazily, only while the caller enumerates,
            // in this fixed field order, and each failing field yields one ValidationResult naming
            // that property. Null fields are skipped, so only a non-null string that breaks the
            // pattern is reported.
            if (this.Float != null) {
                // The pattern needs an optional leading minus and then one or more digits with
                // nothing else: "-250" and "0" pass, while "", "+5", "1,000" and "12.5" fail. $
                // also matches before a final newline, so "42\n" passes, and \d without
                // RegexOptions.ECMAScript accepts any Unicode decimal digit, not only 0-9.
                Regex floatRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!floatRegex.Match(this.Float).Success)
                {
                    // Concatenating the Regex object appends its ToString, which is the pattern
                    // text, so the message ends with ^-?\d+$.
                    yield return new ValidationResult("Invalid value for Float, must match a pattern of " + floatRegex, new [] { "Float" });
                }
            }
            if (this.Advances != null) {
                // Each field check builds its own Regex instance on every Validate run; the
                // pattern is identical for all eleven checked fields.
                Regex advancesRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!advancesRegex.Match(this.Advances).Success)
                {
                    // Results accumulate rather than stopping at the first failure, so Advances =
                    // "1.5" together with Spent = "abc" yields two results, Advances first.
                    yield return new ValidationResult("Invalid value for Advances, must match a pattern of " + advancesRegex, new [] { "Advances" });
                }
            }
            if (this.Spent != null) {
                Regex spentRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!spentRegex.Match(this.Spent).Success)
                {
                    yield return new ValidationResult("Invalid value for Spent, must match a pattern of " + spentRegex, new [] { "Spent" });
                }
            }
            if (this.FeeToDate != null) {
                Regex feeToDateRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!feeToDateRegex.Match(this.FeeToDate).Success)
                {
                    yield return new ValidationResult("Invalid value for FeeToDate, must match a pattern of " + feeToDateRegex, new [] { "FeeToDate" });
                }
            }
            if (this.FeePaid != null) {
                Regex feePaidRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!feePaidRegex.Match(this.FeePaid).Success)
                {
                    yield return new ValidationResult("Invalid value for FeePaid, must match a pattern of " + feePaidRegex, new [] { "FeePaid" });
                }
            }
            if (this.Liability != null) {
                Regex liabilityRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!liabilityRegex.Match(this.Liability).Success)
                {
                    yield return new ValidationResult("Invalid value for Liability, must match a pattern of " + liabilityRegex, new [] { "Liability" });
                }
            }
            if (this.Funding != null) {
                Regex fundingRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!fundingRegex.Match(this.Funding).Success)
                {
                    yield return new ValidationResult("Invalid value for Funding, must match a pattern of " + fundingRegex, new [] { "Funding" });
                }
            }
            if (this.BalanceDue != null) {
                Regex balanceDueRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!balanceDueRegex.Match(this.BalanceDue).Success)
                {
                    yield return new ValidationResult("Invalid value for BalanceDue, must match a pattern of " + balanceDueRegex, new [] { "BalanceDue" });
                }
            }
            // Last7DaysSpend gets the same check; BalanceText, RequestText, the two boolean flags,
            // Entries, AsOf and DaysLeft have no check in this method.
            if (this.Last7DaysSpend != null) {
                Regex last7DaysSpendRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!last7DaysSpendRegex.Match(this.Last7DaysSpend).Success)
                {
                    yield return new ValidationResult("Invalid value for Last7DaysSpend, must match a pattern of " + last7DaysSpendRegex, new [] { "Last7DaysSpend" });
                }
            }
            // For Option-backed fields the test reads the wrapped Value, so an Option holding null
            // is skipped just like a null plain field.
            if (this.LowFloatLimitOption.Value != null) {
                Regex lowFloatLimitRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // The second null test repeats the outer one, so here only the pattern match
                // decides whether a result is yielded.
                if (this.LowFloatLimitOption.Value != null && !lowFloatLimitRegex.Match(this.LowFloatLimitOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for LowFloatLimit, must match a pattern of " + lowFloatLimitRegex, new [] { "LowFloatLimit" });
                }
            }
            // UnbilledSpend is the other Option-backed field checked; LowFloatBy, LowFloatText,
            // BasisText, Closed and ClosedText are not tested here.
            if (this.UnbilledSpendOption.Value != null) {
                Regex unbilledSpendRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.UnbilledSpendOption.Value != null && !unbilledSpendRegex.Match(this.UnbilledSpendOption.Value).Success)
                {
                    // Member names are the C# property names, not the JSON keys, so code mapping
                    // errors back to JSON sees "UnbilledSpend" rather than "unbilledSpend".
                    yield return new ValidationResult("Invalid value for UnbilledSpend, must match a pattern of " + unbilledSpendRegex, new [] { "UnbilledSpend" });
                }
            }
        }
    }
}
