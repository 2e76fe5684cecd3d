/*
 * PortfolioTotals is a JSON-bound holder for totals across a set of projects: a project count, a
 * set of amounts carried as strings, a margin percentage as a double, an optional next payment
 * date and three optional cost fields. The deserializer builds it through the [JsonConstructor],
 * which copies every argument straight into the properties. CostKnown, CostPlusSpent and
 * CostPlusFee each keep their value inside an Option property, and their public getters and
 * setters read and replace that wrapper. ToString renders every property on its own line.
 * IValidatableObject.Validate checks the count's lower bound and requires each non-null amount
 * string to be an optional minus sign followed by digits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PortfolioTotals
    /// </summary>
    public class PortfolioTotals : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PortfolioTotals" /> class.
        /// </summary>
        /// <param name="projects">projects (required).</param>
        /// <param name="contractValue">contractValue (required).</param>
        /// <param name="effectiveValue">effectiveValue (required).</param>
        /// <param name="executedValue">executedValue (required).</param>
        /// <param name="certifiedValue">certifiedValue (required).</param>
        /// <param name="collected">collected (required).</param>
        /// <param name="outstanding">outstanding (required).</param>
        /// <param name="overdue">overdue (required).</param>
        /// <param name="retentionHeld">retentionHeld (required).</param>
        /// <param name="advanceRecovered">advanceRecovered (required).</param>
        /// <param name="actualCost">actualCost (required).</param>
        /// <param name="marginValue">marginValue (required).</param>
        /// <param name="marginPct">marginPct (required).</param>
        /// <param name="nextPaymentDue">nextPaymentDue.</param>
        /// <param name="costKnown">costKnown.</param>
        /// <param name="costPlusSpent">costPlusSpent.</param>
        /// <param name="costPlusFee">costPlusFee.</param>
        [JsonConstructor]
        public PortfolioTotals(int projects, string contractValue, string effectiveValue, string executedValue, string certifiedValue, string collected, string outstanding, string overdue, string retentionHeld, string advanceRecovered, string actualCost, string marginValue, double marginPct, DateOnly? nextPaymentDue = default, Option<bool?> costKnown = default, Option<string> costPlusSpent = default, Option<string> costPlusFee = default)
        {
            // No checks happen here, so a negative count, a null amount or text such as "12.50" is
            // stored as given. These values are only rejected when a caller enumerates
            // IValidatableObject.Validate.
            Projects = projects;
            ContractValue = contractValue;
            EffectiveValue = effectiveValue;
            ExecutedValue = executedValue;
            CertifiedValue = certifiedValue;
            Collected = collected;
            Outstanding = outstanding;
            Overdue = overdue;
            RetentionHeld = retentionHeld;
            AdvanceRecovered = advanceRecovered;
            ActualCost = actualCost;
            MarginValue = marginValue;
            MarginPct = marginPct;
            NextPaymentDue = nextPaymentDue;
            // The three Option arguments go straight to the backing properties, so the caller's
            // Option is kept exactly as passed. Assigning through CostKnown, CostPlusSpent or
            // CostPlusFee instead would wrap the value in a fresh Option built by the setter.
            CostKnownOption = costKnown;
            CostPlusSpentOption = costPlusSpent;
            CostPlusFeeOption = costPlusFee;
        }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public int Projects { get; set; }

        /// <summary>
        /// Gets or Sets ContractValue
        /// </summary>
        [JsonPropertyName("contractValue")]
        public string ContractValue { get; set; }

        /// <summary>
        /// Gets or Sets EffectiveValue
        /// </summary>
        [JsonPropertyName("effectiveValue")]
        public string EffectiveValue { get; set; }

        /// <summary>
        /// Gets or Sets ExecutedValue
        /// </summary>
        [JsonPropertyName("executedValue")]
        public string ExecutedValue { get; set; }

        /// <summary>
        /// Gets or Sets CertifiedValue
        /// </summary>
        [JsonPropertyName("certifiedValue")]
        public string CertifiedValue { get; set; }

        /// <summary>
        /// Gets or Sets Collected
        /// </summary>
        [JsonPropertyName("collected")]
        public string Collected { get; set; }

        /// <summary>
        /// Gets or Sets Outstanding
        /// </summary>
        [JsonPropertyName("outstanding")]
        public string Outstanding { get; set; }

        /// <summary>
        /// Gets or Sets Overdue
        /// </summary>
        [JsonPropertyName("overdue")]
        public string Overdue { get; set; }

        /// <summary>
        /// Gets or Sets RetentionHeld
        /// </summary>
        [JsonPropertyName("retentionHeld")]
        public string RetentionHeld { get; set; }

        /// <summary>
        /// Gets or Sets AdvanceRecovered
        /// </summary>
        [JsonPropertyName("advanceRecovered")]
        public string AdvanceRecovered { get; set; }

        /// <summary>
        /// Gets or Sets ActualCost
        /// </summary>
        [JsonPropertyName("actualCost")]
        public string ActualCost { get; set; }

        /// <summary>
        /// Gets or Sets MarginValue
        /// </summary>
        [JsonPropertyName("marginValue")]
        public string MarginValue { get; set; }

        /// <summary>
        /// Gets or Sets MarginPct
        /// </summary>
        [JsonPropertyName("marginPct")]
        public double MarginPct { get; set; }

        /// <summary>
        /// Gets or Sets NextPaymentDue
        /// </summary>
        [JsonPropertyName("nextPaymentDue")]
        public DateOnly? NextPaymentDue { get; set; }

        // Tracks whether CostKnown was set
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> CostKnownOption { get; private set; }

        /// <summary>
        /// Gets or Sets CostKnown
        /// </summary>
        [JsonPropertyName("costKnown")]
        public bool? CostKnown { get { return this.CostKnownOption.Value; } set { this.CostKnownOption = new Option<bool?>(value); } }

        // Tracks whether CostPlusSpent was set
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CostPlusSpentOption { get; private set; }

        /// <summary>
        /// Gets or Sets CostPlusSpent
        /// </summary>
        [JsonPropertyName("costPlusSpent")]
        public string CostPlusSpent { get { return this.CostPlusSpentOption.Value; } set { this.CostPlusSpentOption = new Option<string>(value); } }

        // Tracks whether CostPlusFee was set
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CostPlusFeeOption { get; private set; }

        /// <summary>
        /// Gets or Sets CostPlusFee
        /// </summary>
        [JsonPropertyName("costPlusFee")]
        public string CostPlusFee { get { return this.CostPlusFeeOption.Value; } set { this.CostPlusFeeOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property becomes a line of the form two spaces, the name, a colon and the
            // value. StringBuilder.Append writes nothing for a null string or a null nullable
            // value, so an unset amount shows as "  Collected: " with nothing after the colon.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PortfolioTotals {\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("  ContractValue: ").Append(ContractValue).Append("\n");
            sb.Append("  EffectiveValue: ").Append(EffectiveValue).Append("\n");
            sb.Append("  ExecutedValue: ").Append(ExecutedValue).Append("\n");
            sb.Append("  CertifiedValue: ").Append(CertifiedValue).Append("\n");
            sb.Append("  Collected: ").Append(Collected).Append("\n");
            sb.Append("  Outstanding: ").Append(Outstanding).Append("\n");
            sb.Append("  Overdue: ").Append(Overdue).Append("\n");
            sb.Append("  RetentionHeld: ").Append(RetentionHeld).Append("\n");
            sb.Append("  AdvanceRecovered: ").Append(AdvanceRecovered).Append("\n");
            sb.Append("  ActualCost: ").Append(ActualCost).Append("\n");
            sb.Append("  MarginValue: ").Append(MarginValue).Append("\n");
            // Append(double) formats with the current culture, so 12.5 may print as "12,5" on a
            // machine whose decimal separator is a comma.
            sb.Append("  MarginPct: ").Append(MarginPct).Append("\n");
            // A null date appends nothing. Otherwise DateOnly's own ToString supplies the text,
            // which also depends on the current culture.
            sb.Append("  NextPaymentDue: ").Append(NextPaymentDue).Append("\n");
            // CostKnown is read through its getter, which returns the Value held by
            // CostKnownOption. A bool prints as "True" or "False".
            sb.Append("  CostKnown: ").Append(CostKnown).Append("\n");
            sb.Append("  CostPlusSpent: ").Append(CostPlusSpent).Append("\n");
            sb.Append("  CostPlusFee: ").Append(CostPlusFee).Append("\n");
            // The closing brace sits on its own line and is followed by a newline, so the result
            // always ends with "}\n".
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
            // Projects (int) minimum
            if (this.Projects < (int)0)
            {
                // Validate is an iterator, so results appear lazily as the caller enumerates them,
                // and a failing check never stops the later checks. Every failing property
                // therefore gets its own result. A count of 0 passes, while -1 yields this result
                // tagged with the member name Projects.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Projects, must be a value greater than or equal to 0.", new [] { "Projects" });
            }

            // ContractValue (string) pattern
            if (this.ContractValue != null)
            {
                // The pattern allows one optional leading minus followed by one or more digits,
                // anchored at both ends. "1500" and "-20" pass, while "12.50", "1,000", "+5" and
                // an empty string fail. A null value skips the check entirely, so a null required
                // amount produces no result. A new Regex is built on each call for each non-null
                // amount.
                Regex regexContractValue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexContractValue.Match(this.ContractValue).Success)
                {
                    // Concatenating the Regex object appends its ToString, which is the pattern
                    // text. The message therefore ends with the pattern itself.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, new [] { "ContractValue" });
                }
            }

            // EffectiveValue (string) pattern
            if (this.EffectiveValue != null)
            {
                // Same rule as ContractValue: "-0" passes, because the minus sign may precede any
                // digit run, including zero.
                Regex regexEffectiveValue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexEffectiveValue.Match(this.EffectiveValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EffectiveValue, must match a pattern of " + regexEffectiveValue, new [] { "EffectiveValue" });
                }
            }

            // ExecutedValue (string) pattern
            if (this.ExecutedValue != null)
            {
                // A value with surrounding spaces, such as " 42", fails because the anchors leave
                // no room for whitespace.
                Regex regexExecutedValue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexExecutedValue.Match(this.ExecutedValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ExecutedValue, must match a pattern of " + regexExecutedValue, new [] { "ExecutedValue" });
                }
            }

            // CertifiedValue (string) pattern
            if (this.CertifiedValue != null)
            {
                // Leading zeros are accepted, so "007" passes.
                Regex regexCertifiedValue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexCertifiedValue.Match(this.CertifiedValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CertifiedValue, must match a pattern of " + regexCertifiedValue, new [] { "CertifiedValue" });
                }
            }

            // Collected (string) pattern
            if (this.Collected != null)
            {
                // There is no length limit and the string is never parsed into a number. A digit
                // run far beyond the range of long still passes without overflowing.
                Regex regexCollected = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexCollected.Match(this.Collected).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Collected, must match a pattern of " + regexCollected, new [] { "Collected" });
                }
            }

            // Outstanding (string) pattern
            if (this.Outstanding != null)
            {
                // A bare "-" fails because at least one digit must follow the sign.
                Regex regexOutstanding = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexOutstanding.Match(this.Outstanding).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Outstanding, must match a pattern of " + regexOutstanding, new [] { "Outstanding" });
                }
            }

            // Overdue (string) pattern
            if (this.Overdue != null)
            {
                // Only the format is checked here. Nothing compares Overdue with Outstanding or
                // any other amount.
                Regex regexOverdue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexOverdue.Match(this.Overdue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Overdue, must match a pattern of " + regexOverdue, new [] { "Overdue" });
                }
            }

            // RetentionHeld (string) pattern
            if (this.RetentionHeld != null)
            {
                // Only a single leading minus is allowed, so "--5" fails.
                Regex regexRetentionHeld = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexRetentionHeld.Match(this.RetentionHeld).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionHeld, must match a pattern of " + regexRetentionHeld, new [] { "RetentionHeld" });
                }
            }

            // AdvanceRecovered (string) pattern
            if (this.AdvanceRecovered != null)
            {
                // Two numbers joined by a minus, such as "5-3", fail because the minus may only
                // appear first.
                Regex regexAdvanceRecovered = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexAdvanceRecovered.Match(this.AdvanceRecovered).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecovered, must match a pattern of " + regexAdvanceRecovered, new [] { "AdvanceRecovered" });
                }
            }

            // ActualCost (string) pattern
            if (this.ActualCost != null)
            {
                // ActualCost is checked only for format. Whether the cost is known is held
                // separately in CostKnown, which Validate does not examine.
                Regex regexActualCost = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexActualCost.Match(this.ActualCost).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ActualCost, must match a pattern of " + regexActualCost, new [] { "ActualCost" });
                }
            }

            // MarginValue (string) pattern
            if (this.MarginValue != null)
            {
                // MarginValue gets only this format check. It is not compared with ActualCost or
                // any other amount, and MarginPct has no range check at all.
                Regex regexMarginValue = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexMarginValue.Match(this.MarginValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MarginValue, must match a pattern of " + regexMarginValue, new [] { "MarginValue" });
                }
            }

            // CostPlusSpent (string) pattern
            Regex regexCostPlusSpent = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            // The && short-circuits on a null Value, so Match, which throws on a null input, is
            // never called with null. The regex is built before the test, so it is constructed
            // even when the value is absent.
            if (this.CostPlusSpentOption.Value != null && !regexCostPlusSpent.Match(this.CostPlusSpent).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CostPlusSpent, must match a pattern of " + regexCostPlusSpent, new [] { "CostPlusSpent" });
            }

            // CostPlusFee (string) pattern
            Regex regexCostPlusFee = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            // Same shape as CostPlusSpent: the Option's Value is tested for null first, and then
            // the CostPlusFee getter, which returns that same Value, is matched against the
            // pattern.
            if (this.CostPlusFeeOption.Value != null && !regexCostPlusFee.Match(this.CostPlusFee).Success)
            {
                // This is the last check, and enumeration ends after it. NextPaymentDue and
                // CostKnown have no rules, so they never produce a result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CostPlusFee, must match a pattern of " + regexCostPlusFee, new [] { "CostPlusFee" });
            }
        }
    }
}
