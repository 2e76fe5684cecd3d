/*
 * Holds one final-account record that System.Text.Json reads and writes under camel-case names.
 * Every money amount is a string of whole digits with an optional leading minus, and the record
 * also carries sign-off names and times, handover items, blockers and an allowed-actions object.
 * The JSON constructor copies each argument straight into its property without checking it, so a
 * malformed amount is accepted when the object is built. Six optional fields sit in Option
 * wrappers that the plain properties read and rebuild; the wrappers are hidden from JSON and from
 * the editor. Amount formats are checked only when IValidatableObject.Validate is enumerated, and
 * ToString gives a text dump with one line per field.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpFinalAccount
    /// </summary>
    public class CpFinalAccount : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpFinalAccount" /> class.
        /// </summary>
        [JsonConstructor]
        public CpFinalAccount(bool prepared, string totalCost, string totalFee, string credits, string ownerDirect, string advances, string feePayments, string otherFunding, string ownerLiability, string balance, string balanceText, int statementsApproved, List<CpHandoverItem> handoverItems, List<string> blockers, bool closed, CpAllowed allowed, string id = default, CpFinalStatus? status = default, Option<int?> pendingLines = default, Option<string> pendingCost = default, Option<string> totalFeeAll = default, Option<string> ownerLiabilityAll = default, Option<string> balanceAll = default, Option<string> balanceAllText = default, DateTimeOffset? engineerSignedAt = default, string engineerSignedBy = default, DateTimeOffset? ownerSignedAt = default, string ownerSignedBy = default)
        {
            // Each argument is assigned exactly as given, with no null or format checks. A null
            // list stays null, and an amount such as "12.50" is stored unchanged and reported only
            // when Validate runs.
            Prepared = prepared;
            TotalCost = totalCost;
            TotalFee = totalFee;
            Credits = credits;
            OwnerDirect = ownerDirect;
            Advances = advances;
            FeePayments = feePayments;
            OtherFunding = otherFunding;
            OwnerLiability = ownerLiability;
            Balance = balance;
            BalanceText = balanceText;
            StatementsApproved = statementsApproved;
            // The lists are kept by reference, so later changes the caller makes to the
            // HandoverItems or Blockers list it passed in show through this object.
            HandoverItems = handoverItems;
            Blockers = blockers;
            // Closed and Prepared are independent booleans; nothing here ties them to Status or to
            // the sign-off fields.
            Closed = closed;
            Allowed = allowed;
            // Id and Status fall back to their defaults when omitted. The amounts before them are
            // required positional parameters, although the caller may still pass null for them.
            Id = id;
            Status = status;
            // These lines assign the backing Option directly instead of using the plain setters,
            // which would wrap the value with new(value). An omitted argument therefore leaves the
            // default Option in place.
            PendingLinesOption = pendingLines;
            PendingCostOption = pendingCost;
            TotalFeeAllOption = totalFeeAll;
            OwnerLiabilityAllOption = ownerLiabilityAll;
            BalanceAllOption = balanceAll;
            BalanceAllTextOption = balanceAllText;
            // Sign-off times and names are separate parameters, and nothing requires a name when a
            // time is set, or the reverse.
            EngineerSignedAt = engineerSignedAt;
            EngineerSignedBy = engineerSignedBy;
            OwnerSignedAt = ownerSignedAt;
            OwnerSignedBy = ownerSignedBy;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public CpFinalStatus? Status { get; set; }

        /// <summary>
        /// Gets or Sets Prepared
        /// </summary>
        [JsonPropertyName("prepared")]
        public bool Prepared { get; set; }

        /// <summary>
        /// Gets or Sets TotalCost
        /// </summary>
        [JsonPropertyName("totalCost")]
        public string TotalCost { get; set; }

        /// <summary>
        /// Gets or Sets TotalFee
        /// </summary>
        [JsonPropertyName("totalFee")]
        public string TotalFee { get; set; }

        /// <summary>
        /// Gets or Sets Credits
        /// </summary>
        [JsonPropertyName("credits")]
        public string Credits { get; set; }

        /// <summary>
        /// Gets or Sets OwnerDirect
        /// </summary>
        [JsonPropertyName("ownerDirect")]
        public string OwnerDirect { get; set; }

        /// <summary>
        /// Gets or Sets Advances
        /// </summary>
        [JsonPropertyName("advances")]
        public string Advances { get; set; }

        /// <summary>
        /// Gets or Sets FeePayments
        /// </summary>
        [JsonPropertyName("feePayments")]
        public string FeePayments { get; set; }

        /// <summary>
        /// Gets or Sets OtherFunding
        /// </summary>
        [JsonPropertyName("otherFunding")]
        public string OtherFunding { get; set; }

        /// <summary>
        /// Gets or Sets OwnerLiability
        /// </summary>
        [JsonPropertyName("ownerLiability")]
        public string OwnerLiability { get; set; }

        /// <summary>
        /// Gets or Sets Balance
        /// </summary>
        [JsonPropertyName("balance")]
        public string Balance { get; set; }

        /// <summary>
        /// Gets or Sets BalanceText
        /// </summary>
        [JsonPropertyName("balanceText")]
        public string BalanceText { get; set; }

        /// <summary>
        /// Gets or Sets StatementsApproved
        /// </summary>
        [JsonPropertyName("statementsApproved")]
        public int StatementsApproved { get; set; }

        /// <summary>
        /// Gets or Sets HandoverItems
        /// </summary>
        [JsonPropertyName("handoverItems")]
        public List<CpHandoverItem> HandoverItems { get; set; }

        /// <summary>
        /// Gets or Sets Blockers
        /// </summary>
        [JsonPropertyName("blockers")]
        public List<string> Blockers { get; set; }

        /// <summary>
        /// Gets or Sets Closed
        /// </summary>
        [JsonPropertyName("closed")]
        public bool Closed { get; set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public CpAllowed Allowed { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Used to track the state of PendingLines
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> PendingLinesOption { get; private set; }

        /// <summary>
        /// Gets or Sets PendingLines
        /// </summary>
        [JsonPropertyName("pendingLines")]
        public int? PendingLines { get { return this.PendingLinesOption.Value; } set { this.PendingLinesOption = new(value); } }

        /// <summary>
        /// Used to track the state of PendingCost
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PendingCostOption { get; private set; }

        /// <summary>
        /// Gets or Sets PendingCost
        /// </summary>
        [JsonPropertyName("pendingCost")]
        public string PendingCost { get { return this.PendingCostOption.Value; } set { this.PendingCostOption = new(value); } }

        /// <summary>
        /// Used to track the state of TotalFeeAll
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TotalFeeAllOption { get; private set; }

        /// <summary>
        /// Gets or Sets TotalFeeAll
        /// </summary>
        [JsonPropertyName("totalFeeAll")]
        public string TotalFeeAll { get { return this.TotalFeeAllOption.Value; } set { this.TotalFeeAllOption = new(value); } }

        /// <summary>
        /// Used to track the state of OwnerLiabilityAll
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> OwnerLiabilityAllOption { get; private set; }

        /// <summary>
        /// Gets or Sets OwnerLiabilityAll
        /// </summary>
        [JsonPropertyName("ownerLiabilityAll")]
        public string OwnerLiabilityAll { get { return this.OwnerLiabilityAllOption.Value; } set { this.OwnerLiabilityAllOption = new(value); } }

        /// <summary>
        /// Used to track the state of BalanceAll
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BalanceAllOption { get; private set; }

        /// <summary>
        /// Gets or Sets BalanceAll
        /// </summary>
        [JsonPropertyName("balanceAll")]
        public string BalanceAll { get { return this.BalanceAllOption.Value; } set { this.BalanceAllOption = new(value); } }

        /// <summary>
        /// Used to track the state of BalanceAllText
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BalanceAllTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets BalanceAllText
        /// </summary>
        [JsonPropertyName("balanceAllText")]
        public string BalanceAllText { get { return this.BalanceAllTextOption.Value; } set { this.BalanceAllTextOption = new(value); } }

        /// <summary>
        /// Gets or Sets EngineerSignedAt
        /// </summary>
        [JsonPropertyName("engineerSignedAt")]
        public DateTimeOffset? EngineerSignedAt { get; set; }

        /// <summary>
        /// Gets or Sets EngineerSignedBy
        /// </summary>
        [JsonPropertyName("engineerSignedBy")]
        public string EngineerSignedBy { get; set; }

        /// <summary>
        /// Gets or Sets OwnerSignedAt
        /// </summary>
        [JsonPropertyName("ownerSignedAt")]
        public DateTimeOffset? OwnerSignedAt { get; set; }

        /// <summary>
        /// Gets or Sets OwnerSignedBy
        /// </summary>
        [JsonPropertyName("ownerSignedBy")]
        public string OwnerSignedBy { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds the dump field by field. StringBuilder.Append writes nothing for a null
            // string or an empty nullable, so a missing Id shows as "  Id: " with nothing after
            // it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpFinalAccount {\n");
            // bool and int values go through the matching Append overloads, so Prepared prints as
            // True or False.
            sb.Append("  Prepared: ").Append(Prepared).Append("\n");
            sb.Append("  TotalCost: ").Append(TotalCost).Append("\n");
            sb.Append("  TotalFee: ").Append(TotalFee).Append("\n");
            sb.Append("  Credits: ").Append(Credits).Append("\n");
            sb.Append("  OwnerDirect: ").Append(OwnerDirect).Append("\n");
            sb.Append("  Advances: ").Append(Advances).Append("\n");
            sb.Append("  FeePayments: ").Append(FeePayments).Append("\n");
            sb.Append("  OtherFunding: ").Append(OtherFunding).Append("\n");
            sb.Append("  OwnerLiability: ").Append(OwnerLiability).Append("\n");
            sb.Append("  Balance: ").Append(Balance).Append("\n");
            sb.Append("  BalanceText: ").Append(BalanceText).Append("\n");
            sb.Append("  StatementsApproved: ").Append(StatementsApproved).Append("\n");
            // Append(object) calls List.ToString, which returns the generic type name and not the
            // items, so the contents of HandoverItems and Blockers do not appear in the dump.
            sb.Append("  HandoverItems: ").Append(HandoverItems).Append("\n");
            sb.Append("  Blockers: ").Append(Blockers).Append("\n");
            sb.Append("  Closed: ").Append(Closed).Append("\n");
            // Allowed and Status print through whatever ToString their own types define; a null
            // Status prints nothing.
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            // Optional fields are read through their plain getters, so each line shows the Value
            // held by the Option and not the wrapper itself.
            sb.Append("  PendingLines: ").Append(PendingLines).Append("\n");
            sb.Append("  PendingCost: ").Append(PendingCost).Append("\n");
            sb.Append("  TotalFeeAll: ").Append(TotalFeeAll).Append("\n");
            sb.Append("  OwnerLiabilityAll: ").Append(OwnerLiabilityAll).Append("\n");
            sb.Append("  BalanceAll: ").Append(BalanceAll).Append("\n");
            sb.Append("  BalanceAllText: ").Append(BalanceAllText).Append("\n");
            // DateTimeOffset formats with the current culture, so the same timestamp can print
            // differently under different culture settings.
            sb.Append("  EngineerSignedAt: ").Append(EngineerSignedAt).Append("\n");
            sb.Append("  EngineerSignedBy: ").Append(EngineerSignedBy).Append("\n");
            sb.Append("  OwnerSignedAt: ").Append(OwnerSignedAt).Append("\n");
            sb.Append("  OwnerSignedBy: ").Append(OwnerSignedBy).Append("\n");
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
            // TotalCost (string) pattern
            if(this.TotalCost != null)
            {
                // Each amount check is guarded by a null test, so a null amount raises no result.
                // A non-null value must be an optional minus followed by one or more digits and
                // nothing else. Traced examples: "-1200" and "0" match, while "", "12.50", "+5",
                // "1,000" and " 7" each fail. A fresh Regex is built for every field each time the
                // sequence is enumerated.
                Regex regexTotalCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // The ^ and $ anchors make the pattern cover the whole string. Without them,
                // "12.50" would pass on its leading digits.
                if (!regexTotalCost.Match(this.TotalCost).Success)
                {
                    // Concatenating the Regex calls its ToString, which returns the pattern, so
                    // the message ends with ^-?\d+$. The member-name array ties the error to
                    // TotalCost for callers that group errors by property.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TotalCost, must match a pattern of " + regexTotalCost, new [] { "TotalCost" });
                }
            }

            // TotalFee (string) pattern
            if(this.TotalFee != null)
            {
                Regex regexTotalFee = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexTotalFee.Match(this.TotalFee).Success)
                {
                    // Because Validate uses yield return, no check runs until the caller
                    // enumerates the results. A caller that stops after the first result never
                    // evaluates the later fields.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TotalFee, must match a pattern of " + regexTotalFee, new [] { "TotalFee" });
                }
            }

            // Credits (string) pattern
            if(this.Credits != null)
            {
                // Every amount uses the same pattern, so a negative value such as "-300" passes
                // for Credits just as it does for TotalCost; no field limits the sign.
                Regex regexCredits = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexCredits.Match(this.Credits).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Credits, must match a pattern of " + regexCredits, new [] { "Credits" });
                }
            }

            // OwnerDirect (string) pattern
            if(this.OwnerDirect != null)
            {
                Regex regexOwnerDirect = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexOwnerDirect.Match(this.OwnerDirect).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OwnerDirect, must match a pattern of " + regexOwnerDirect, new [] { "OwnerDirect" });
                }
            }

            // Advances (string) pattern
            if(this.Advances != null)
            {
                // Advances is checked only for shape; nothing compares it with FeePayments,
                // OtherFunding or the other amounts, so totals that do not add up still validate.
                Regex regexAdvances = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAdvances.Match(this.Advances).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Advances, must match a pattern of " + regexAdvances, new [] { "Advances" });
                }
            }

            // FeePayments (string) pattern
            if(this.FeePayments != null)
            {
                Regex regexFeePayments = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexFeePayments.Match(this.FeePayments).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FeePayments, must match a pattern of " + regexFeePayments, new [] { "FeePayments" });
                }
            }

            // OtherFunding (string) pattern
            if(this.OtherFunding != null)
            {
                // OtherFunding follows the same rule: "42" passes, and "42.0" fails on the dot.
                Regex regexOtherFunding = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexOtherFunding.Match(this.OtherFunding).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OtherFunding, must match a pattern of " + regexOtherFunding, new [] { "OtherFunding" });
                }
            }

            // OwnerLiability (string) pattern
            if(this.OwnerLiability != null)
            {
                Regex regexOwnerLiability = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexOwnerLiability.Match(this.OwnerLiability).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OwnerLiability, must match a pattern of " + regexOwnerLiability, new [] { "OwnerLiability" });
                }
            }

            // Balance (string) pattern
            if(this.Balance != null)
            {
                // Balance is pattern-checked, but BalanceText and BalanceAllText are not. Those
                // text fields accept any string, and StatementsApproved gets no range check.
                Regex regexBalance = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexBalance.Match(this.Balance).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Balance, must match a pattern of " + regexBalance, new [] { "Balance" });
                }
            }

            // PendingCost (string) pattern
            if(this.PendingCostOption.Value != null)
            {
                // For the Option-backed fields, the test reads Option.Value, the same value the
                // PendingCost getter returns. An Option that holds null is skipped, just like a
                // null plain field.
                Regex regexPendingCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // The value must be non-null before Match is called, because Regex.Match throws
                // ArgumentNullException for a null input.
                if (this.PendingCostOption.Value != null && !regexPendingCost.Match(this.PendingCostOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PendingCost, must match a pattern of " + regexPendingCost, new [] { "PendingCost" });
                }
            }

            // TotalFeeAll (string) pattern
            if(this.TotalFeeAllOption.Value != null)
            {
                // Leading zeros and negative zero are not rejected, so "007" and "-0" both match
                // for TotalFeeAll.
                Regex regexTotalFeeAll = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.TotalFeeAllOption.Value != null && !regexTotalFeeAll.Match(this.TotalFeeAllOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TotalFeeAll, must match a pattern of " + regexTotalFeeAll, new [] { "TotalFeeAll" });
                }
            }

            // OwnerLiabilityAll (string) pattern
            if(this.OwnerLiabilityAllOption.Value != null)
            {
                // OwnerLiabilityAll is checked independently of OwnerLiability; one can be valid
                // while the other fails, and each produces its own result.
                Regex regexOwnerLiabilityAll = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.OwnerLiabilityAllOption.Value != null && !regexOwnerLiabilityAll.Match(this.OwnerLiabilityAllOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OwnerLiabilityAll, must match a pattern of " + regexOwnerLiabilityAll, new [] { "OwnerLiabilityAll" });
                }
            }

            // BalanceAll (string) pattern
            if(this.BalanceAllOption.Value != null)
            {
                // Results come out in the order of these checks. With TotalCost "x" and BalanceAll
                // "1.5", the caller gets the TotalCost result first and the BalanceAll result
                // last.
                Regex regexBalanceAll = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.BalanceAllOption.Value != null && !regexBalanceAll.Match(this.BalanceAllOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for BalanceAll, must match a pattern of " + regexBalanceAll, new [] { "BalanceAll" });
                }
            }

            // Ends the sequence. When every amount is null or digits only, the caller gets an
            // empty sequence, which the DataAnnotations Validator treats as valid.
            yield break;
        }
    }
}
