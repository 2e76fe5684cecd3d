using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Economics of a project. Every money field is a decimal string, never
    /// a JSON number.
    /// </summary>
    public class PortfolioProject : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PortfolioProject" /> class.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructorAttribute]
        public PortfolioProject(string projectId, string name, string contractValue, string effectiveValue, string executedValue, string certifiedValue, string collected, string outstanding, string overdue, string retentionHeld, string advanceRecovered, string actualCost, string marginValue, double marginPct, double progressPct, int overLimitLines, int? openIpc = default, DateOnly? nextPaymentDue = default, Option<bool?> costKnown = default, Option<string?> enteredValue = default, Option<ContractBasis?> contractBasis = default, Option<string?> costPlusSpent = default, Option<string?> costPlusFee = default)
        {
            // Each required field is stored exactly as passed, with no format or range check. Bad
            // values are reported only when IValidatableObject.Validate runs, and nothing is
            // thrown here.
            ProjectId = projectId;
            Name = name;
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
            ProgressPct = progressPct;
            OverLimitLines = overLimitLines;
            OpenIpc = openIpc;
            NextPaymentDue = nextPaymentDue;
            // The optional fields keep their Option wrapper. This lets the model tell a property
            // that was never supplied apart from one supplied as null, and the plain properties
            // only expose .Value.
            CostKnownOption = costKnown;
            EnteredValueOption = enteredValue;
            ContractBasisOption = contractBasis;
            CostPlusSpentOption = costPlusSpent;
            // An Option left at its default is unset. Assigning through the public property, even
            // a null, replaces it with a set Option holding that value.
            CostPlusFeeOption = costPlusFee;
        }

        /// <summary>
        /// Used to track the state of ContractBasis
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<ContractBasis?> ContractBasisOption { get; private set; }

        /// <summary>
        /// Contract basis of the project; null when absent.
        /// </summary>
        /// <value>Contract basis of the project; null when absent.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("contractBasis")]
        public ContractBasis? ContractBasis { get { return this.ContractBasisOption.Value; } set { this.ContractBasisOption = new Option<ContractBasis?>(value); } }

        /// <summary>
        /// Project id.
        /// </summary>
        /// <value>Project id.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Project name.
        /// </summary>
        /// <value>Project name.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Decimal as string; the contract value.
        /// </summary>
        /// <value>Decimal as string; the contract value.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("contractValue")]
        public string ContractValue { get; set; }

        /// <summary>
        /// Decimal as string; the effective value.
        /// </summary>
        /// <value>Decimal as string; the effective value.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("effectiveValue")]
        public string EffectiveValue { get; set; }

        /// <summary>
        /// Decimal as string; the executed value.
        /// </summary>
        /// <value>Decimal as string; the executed value.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("executedValue")]
        public string ExecutedValue { get; set; }

        /// <summary>
        /// Decimal as string; the certified value.
        /// </summary>
        /// <value>Decimal as string; the certified value.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("certifiedValue")]
        public string CertifiedValue { get; set; }

        /// <summary>
        /// Decimal as string; collected.
        /// </summary>
        /// <value>Decimal as string; collected.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("collected")]
        public string Collected { get; set; }

        /// <summary>
        /// Decimal as string; outstanding.
        /// </summary>
        /// <value>Decimal as string; outstanding.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("outstanding")]
        public string Outstanding { get; set; }

        /// <summary>
        /// Decimal as string; overdue.
        /// </summary>
        /// <value>Decimal as string; overdue.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("overdue")]
        public string Overdue { get; set; }

        /// <summary>
        /// Decimal as string; retention held.
        /// </summary>
        /// <value>Decimal as string; retention held.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("retentionHeld")]
        public string RetentionHeld { get; set; }

        /// <summary>
        /// Decimal as string; advance recovered.
        /// </summary>
        /// <value>Decimal as string; advance recovered.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("advanceRecovered")]
        public string AdvanceRecovered { get; set; }

        /// <summary>
        /// Decimal as string; actual cost.
        /// </summary>
        /// <value>Decimal as string; actual cost.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("actualCost")]
        public string ActualCost { get; set; }

        /// <summary>
        /// Decimal as string; marginValue.
        /// </summary>
        /// <value>Decimal as string; marginValue.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("marginValue")]
        public string MarginValue { get; set; }

        /// <summary>
        /// Margin as a fraction.
        /// </summary>
        /// <value>Margin as a fraction.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("marginPct")]
        public double MarginPct { get; set; }

        /// <summary>
        /// Progress as a fraction.
        /// </summary>
        /// <value>Progress as a fraction.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("progressPct")]
        public double ProgressPct { get; set; }

        /// <summary>
        /// Count of lines past their limit; never negative.
        /// </summary>
        /// <value>Count of lines past their limit; never negative.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("overLimitLines")]
        public int OverLimitLines { get; set; }

        /// <summary>
        /// Open certificates; at least 1 when present.
        /// </summary>
        /// <value>Open certificates; at least 1 when present.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("openIpc")]
        public int? OpenIpc { get; set; }

        /// <summary>
        /// Next payment due date; null when none.
        /// </summary>
        /// <value>Next payment due date; null when none.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("nextPaymentDue")]
        public DateOnly? NextPaymentDue { get; set; }

        /// <summary>
        /// Used to track the state of CostKnown
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> CostKnownOption { get; private set; }

        /// <summary>
        /// Whether the project's cost is known.
        /// </summary>
        /// <value>Whether the project's cost is known.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("costKnown")]
        public bool? CostKnown { get { return this.CostKnownOption.Value; } set { this.CostKnownOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of EnteredValue
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> EnteredValueOption { get; private set; }

        /// <summary>
        /// Decimal as string; the value as entered.
        /// </summary>
        /// <value>Decimal as string; the value as entered.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("enteredValue")]
        public string EnteredValue { get { return this.EnteredValueOption.Value; } set { this.EnteredValueOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CostPlusSpent
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> CostPlusSpentOption { get; private set; }

        /// <summary>
        /// Decimal as string; cost-plus spent.
        /// </summary>
        /// <value>Decimal as string; cost-plus spent.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("costPlusSpent")]
        public string CostPlusSpent { get { return this.CostPlusSpentOption.Value; } set { this.CostPlusSpentOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CostPlusFee
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> CostPlusFeeOption { get; private set; }

        /// <summary>
        /// Decimal as string; cost-plus fee.
        /// </summary>
        /// <value>Decimal as string; cost-plus fee.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("costPlusFee")]
        public string CostPlusFee { get { return this.CostPlusFeeOption.Value; } set { this.CostPlusFeeOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every field is written on its own line in declaration order, with nulls appearing as
            // empty text. The result includes the project name and all money amounts, so it
            // exposes the full record to wherever it is logged.
            var sb = new global::System.Text.StringBuilder();
            sb.Append("class PortfolioProject {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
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
            // MarginPct and ProgressPct are appended with the current culture's number format. For
            // example, 0.25 can print as "0,25" under some cultures, unlike the culture-invariant
            // money strings.
            sb.Append("  MarginPct: ").Append(MarginPct).Append("\n");
            sb.Append("  ProgressPct: ").Append(ProgressPct).Append("\n");
            sb.Append("  OverLimitLines: ").Append(OverLimitLines).Append("\n");
            sb.Append("  OpenIpc: ").Append(OpenIpc).Append("\n");
            // A null NextPaymentDue prints as empty text. A set date uses DateOnly's
            // current-culture short date format.
            sb.Append("  NextPaymentDue: ").Append(NextPaymentDue).Append("\n");
            sb.Append("  CostKnown: ").Append(CostKnown).Append("\n");
            sb.Append("  EnteredValue: ").Append(EnteredValue).Append("\n");
            sb.Append("  ContractBasis: ").Append(ContractBasis).Append("\n");
            sb.Append("  CostPlusSpent: ").Append(CostPlusSpent).Append("\n");
            sb.Append("  CostPlusFee: ").Append(CostPlusFee).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Validates all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation results</returns>
        IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // ProjectId (string) minLength
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                // The check runs only for a non-null value, so a null ProjectId produces no result
                // here, and only the empty string fails. The message says "greater than 1", but a
                // one-character id passes, because the test is Length < 1.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // ContractValue (string) pattern
            global::System.Text.RegularExpressions.Regex regexContractValue = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // A null ContractValue skips the pattern and yields no result, so this check does not
            // enforce that the field is present. The same holds for every required money field
            // below.
            if (this.ContractValue != null && !regexContractValue.Match(this.ContractValue).Success)
            {
                // The pattern "^-?\d+$" accepts only an optional leading minus followed by digits.
                // So "1500" and "-20" pass, while "1500.00", "1,500", "+5", " 12" and the empty
                // string fail. Decimal points and grouping separators never reach a caller as
                // valid input.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, new [] { "ContractValue" });
            }

            // EffectiveValue (string) pattern
            global::System.Text.RegularExpressions.Regex regexEffectiveValue = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // Each money field builds its own Regex instance on every Validate call. The patterns
            // are identical, so all the fields share one format rule.
            if (this.EffectiveValue != null && !regexEffectiveValue.Match(this.EffectiveValue).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EffectiveValue, must match a pattern of " + regexEffectiveValue, new [] { "EffectiveValue" });
            }

            // ExecutedValue (string) pattern
            global::System.Text.RegularExpressions.Regex regexExecutedValue = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // A negative ExecutedValue such as "-300" is accepted. The pattern limits only the
            // characters allowed, not the sign or the size.
            if (this.ExecutedValue != null && !regexExecutedValue.Match(this.ExecutedValue).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ExecutedValue, must match a pattern of " + regexExecutedValue, new [] { "ExecutedValue" });
            }

            // CertifiedValue (string) pattern
            global::System.Text.RegularExpressions.Regex regexCertifiedValue = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            if (this.CertifiedValue != null && !regexCertifiedValue.Match(this.CertifiedValue).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CertifiedValue, must match a pattern of " + regexCertifiedValue, new [] { "CertifiedValue" });
            }

            // Collected (string) pattern
            global::System.Text.RegularExpressions.Regex regexCollected = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // The pattern places no upper bound on the digit count, so "99999999999999999999999"
            // passes. A caller converting the string to long or decimal must handle overflow
            // itself.
            if (this.Collected != null && !regexCollected.Match(this.Collected).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Collected, must match a pattern of " + regexCollected, new [] { "Collected" });
            }

            // Outstanding (string) pattern
            global::System.Text.RegularExpressions.Regex regexOutstanding = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // Results are yielded lazily. A caller that stops enumerating early sees only the
            // earlier failures, and later fields are not checked.
            if (this.Outstanding != null && !regexOutstanding.Match(this.Outstanding).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Outstanding, must match a pattern of " + regexOutstanding, new [] { "Outstanding" });
            }

            // Overdue (string) pattern
            global::System.Text.RegularExpressions.Regex regexOverdue = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // Overdue is checked only on its own. Nothing here ties it to Outstanding or any other
            // amount, so an Overdue larger than Outstanding produces no result.
            if (this.Overdue != null && !regexOverdue.Match(this.Overdue).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Overdue, must match a pattern of " + regexOverdue, new [] { "Overdue" });
            }

            // RetentionHeld (string) pattern
            global::System.Text.RegularExpressions.Regex regexRetentionHeld = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            if (this.RetentionHeld != null && !regexRetentionHeld.Match(this.RetentionHeld).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionHeld, must match a pattern of " + regexRetentionHeld, new [] { "RetentionHeld" });
            }

            // AdvanceRecovered (string) pattern
            global::System.Text.RegularExpressions.Regex regexAdvanceRecovered = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            if (this.AdvanceRecovered != null && !regexAdvanceRecovered.Match(this.AdvanceRecovered).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecovered, must match a pattern of " + regexAdvanceRecovered, new [] { "AdvanceRecovered" });
            }

            // ActualCost (string) pattern
            global::System.Text.RegularExpressions.Regex regexActualCost = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // ActualCost is required by the constructor whatever CostKnown says. Validation checks
            // only its format, never whether it agrees with CostKnown.
            if (this.ActualCost != null && !regexActualCost.Match(this.ActualCost).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ActualCost, must match a pattern of " + regexActualCost, new [] { "ActualCost" });
            }

            // MarginValue (string) pattern
            global::System.Text.RegularExpressions.Regex regexMarginValue = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // MarginValue is checked for format only. It is not compared against ContractValue or
            // ActualCost, and MarginPct is not compared with it either.
            if (this.MarginValue != null && !regexMarginValue.Match(this.MarginValue).Success)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MarginValue, must match a pattern of " + regexMarginValue, new [] { "MarginValue" });
            }

            // OverLimitLines (int) minimum
            if (this.OverLimitLines < (int)0)
            {
                // Zero is allowed, and only a negative count is reported. Validation adds results
                // and never changes the stored value.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OverLimitLines, must be a value greater than or equal to 0.", new [] { "OverLimitLines" });
            }

            // OpenIpc (int?) minimum
            if (this.OpenIpc < (int?)1)
            {
                // A null OpenIpc compares as false under lifted int? comparison, so absence passes
                // this check. Only a present value of 0 or below is reported.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OpenIpc, must be a value greater than or equal to 1.", new [] { "OpenIpc" });
            }

            // EnteredValue (string) pattern
            if (this.EnteredValueOption.Value != null)
            {
                // This block runs only when EnteredValueOption.Value is non-null, so an unset
                // Option and an explicit null both skip validation. The inner null test repeats
                // the outer one and never changes the result.
                global::System.Text.RegularExpressions.Regex regexEnteredValue = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.EnteredValueOption.Value != null && !regexEnteredValue.Match(this.EnteredValueOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EnteredValue, must match a pattern of " + regexEnteredValue, new [] { "EnteredValue" });
                }
            }

            // CostPlusSpent (string) pattern
            if (this.CostPlusSpentOption.Value != null)
            {
                // CostPlusSpent follows the same rule as EnteredValue. It is checked only when it
                // holds a value, and then it must be whole digits with an optional leading minus.
                global::System.Text.RegularExpressions.Regex regexCostPlusSpent = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.CostPlusSpentOption.Value != null && !regexCostPlusSpent.Match(this.CostPlusSpentOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CostPlusSpent, must match a pattern of " + regexCostPlusSpent, new [] { "CostPlusSpent" });
                }
            }

            // CostPlusFee (string) pattern
            if (this.CostPlusFeeOption.Value != null)
            {
                // CostPlusFee follows the same rule as well. Absence and null both pass, while a
                // present value must match "^-?\d+$".
                global::System.Text.RegularExpressions.Regex regexCostPlusFee = new global::System.Text.RegularExpressions.Regex("^-?\\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.CostPlusFeeOption.Value != null && !regexCostPlusFee.Match(this.CostPlusFeeOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CostPlusFee, must match a pattern of " + regexCostPlusFee, new [] { "CostPlusFee" });
                }
            }
        }
    }
}
