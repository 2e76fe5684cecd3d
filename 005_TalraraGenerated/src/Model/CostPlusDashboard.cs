using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model {
    /// <summary>
    /// GET /projects/{id}/cp/dashboard. viewerParty 'owner'/'admin' → treasury KPIs (spentToDate/budget/float/burn); viewerParty 'engineer' → fee + pending-approval KPIs. &#39;owner&#39;/&#39;admin&#39;/&#39;engineer&#39; see all_crews_money + unpaid_crews; 'contractor' sees actual cost + own crews&#39; commitment-balance.
    /// </summary>
    public class CostPlusDashboard : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostPlusDashboard" /> class.
        /// </summary>
        [JsonConstructor]
        public CostPlusDashboard(string projectId, CpParty viewerParty, bool seeMoney, bool dueToEngineer, int pendingApprovals, int openQuestions, int openAnomalies, int agingCount, bool lowFloat, List<CostLine> lastExpenses, List<CpCrew> unpaidCrews, List<CpBreakdownRow> byCategory, List<CpMonth> monthly, DateTimeOffset asOf, string spentToDate = default, string feeToDate = default, string @float = default, string budget = default, double? budgetUsedRatio = default, string forecastAtCompletion = default, string costPerM2 = default, string forecastCostPerM2 = default, string builtAreaM2 = default, string nextAdvanceText = default, CpGmpPosition gmp = default, Option<CpGmpPosition> gmpAll = default, Option<string> feeIncludingPending = default, Option<string> pendingCost = default, Option<int?> pendingLines = default, Option<string> nonReimbursableTotal = default, Option<int?> nonReimbursableLines = default, Option<string> lowFloatText = default, Option<CpStatementDraftPlan> statementDraft = default)
        {
            // The required values come first and are assigned as given. No null or range checks
            // happen here, so the only checks this class runs are the ones in Validate.
            this.ProjectId = projectId;
            this.ViewerParty = viewerParty;
            this.SeeMoney = seeMoney;
            this.DueToEngineer = dueToEngineer;
            this.PendingApprovals = pendingApprovals;
            this.OpenQuestions = openQuestions;
            this.OpenAnomalies = openAnomalies;
            this.AgingCount = agingCount;
            this.LowFloat = lowFloat;
            this.LastExpenses = lastExpenses;
            this.UnpaidCrews = unpaidCrews;
            this.ByCategory = byCategory;
            this.Monthly = monthly;
            this.AsOf = asOf;
            this.SpentToDate = spentToDate;
            this.FeeToDate = feeToDate;
            this.Float = @float;
            this.Budget = budget;
            this.BudgetUsedRatio = budgetUsedRatio;
            this.ForecastAtCompletion = forecastAtCompletion;
            this.CostPerM2 = costPerM2;
            this.ForecastCostPerM2 = forecastCostPerM2;
            this.BuiltAreaM2 = builtAreaM2;
            this.NextAdvanceText = nextAdvanceText;
            // Gmp is a plain nullable property, but GmpAll below is an Option. Only the
            // Option-backed fields can tell "absent" apart from "null".
            this.Gmp = gmp;
            // The optional fields from here down are stored as Option wrappers rather than plain
            // values. Their getters read Option.Value, and their setters always wrap the new
            // value, so assigning null through a property still marks the field as set.
            this.GmpAllOption = gmpAll;
            this.FeeIncludingPendingOption = feeIncludingPending;
            this.PendingCostOption = pendingCost;
            this.PendingLinesOption = pendingLines;
            this.NonReimbursableTotalOption = nonReimbursableTotal;
            this.NonReimbursableLinesOption = nonReimbursableLines;
            this.LowFloatTextOption = lowFloatText;
            this.StatementDraftOption = statementDraft;
        }

        /// <summary>
        /// Gets or Sets ViewerParty
        /// </summary>
        [JsonPropertyName("viewerParty")]
        public CpParty ViewerParty { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Hint for the consumer's UI (adapter prunes the actual fields per view).
        /// </summary>
        /// <value>Hint for the consumer&#39;s UI (adapter prunes the actual fields per view).</value>
        [JsonPropertyName("seeMoney")]
        public bool SeeMoney { get; set; }

        /// <summary>
        /// The class summary links the engineer view to fee KPIs. The type of DueToEngineer
        /// suggests a flag for that view.
        /// </summary>
        [JsonPropertyName("dueToEngineer")]
        public bool DueToEngineer { get; set; }
        /// <summary>
        /// Conforming-but-unconfirmed applications (billings + advances) — supervision.
        /// </summary>
        /// <value>Conforming-but-unconfirmed applications (billings + advances) — supervision.</value>
        [JsonPropertyName("pendingApprovals")]
        public int PendingApprovals { get; set; }

        /// <summary>
        /// Gets or Sets OpenQuestions
        /// </summary>
        [JsonPropertyName("openQuestions")]
        public int OpenQuestions { get; set; }

        /// <summary>
        /// Gets or Sets OpenAnomalies
        /// </summary>
        [JsonPropertyName("openAnomalies")]
        public int OpenAnomalies { get; set; }

        /// <summary>
        /// Applications awaiting confirmation &gt; 72h — the engineer&#39;s overdue clock.
        /// </summary>
        /// <value>Applications awaiting confirmation &gt; 72h — the engineer&#39;s overdue clock.</value>
        [JsonPropertyName("agingCount")]
        public int AgingCount { get; set; }

        /// <summary>
        /// Gets or Sets LowFloat
        /// </summary>
        [JsonPropertyName("lowFloat")]
        public bool LowFloat { get; set; }

        /// <summary>
        /// Gets or Sets LastExpenses
        /// </summary>
        [JsonPropertyName("lastExpenses")]
        public List<CostLine> LastExpenses { get; set; }

        /// <summary>
        /// Subcontractors with money due (all € money-gated), each with its ESTIMATED next advance.
        /// </summary>
        /// <value>Subcontractors with money due (all € money-gated), each with its ESTIMATED next advance.</value>
        [JsonPropertyName("unpaidCrews")]
        public List<CpCrew> UnpaidCrews { get; set; }

        /// <summary>
        /// Gets or Sets ByCategory
        /// </summary>
        [JsonPropertyName("byCategory")]
        public List<CpBreakdownRow> ByCategory { get; set; }

        /// <summary>
        /// Gets or Sets Monthly
        /// </summary>
        [JsonPropertyName("monthly")]
        public List<CpMonth> Monthly { get; set; }

        /// <summary>
        /// Gets or Sets AsOf
        /// </summary>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Gets or Sets SpentToDate
        /// </summary>
        [JsonPropertyName("spentToDate")]
        public string SpentToDate { get; set; }

        /// <summary>
        /// FeeToDate is a whole-number string and is checked by the same pattern as the other money
        /// fields in Validate.
        /// </summary>
        [JsonPropertyName("feeToDate")]
        public string FeeToDate { get; set; }
        /// <summary>
        /// Gets or Sets Float
        /// </summary>
        [JsonPropertyName("float")]
        public string Float { get; set; }

        /// <summary>
        /// Gets or Sets Budget
        /// </summary>
        [JsonPropertyName("budget")]
        public string Budget { get; set; }

        /// <summary>
        /// Gets or Sets BudgetUsedRatio
        /// </summary>
        [JsonPropertyName("budgetUsedRatio")]
        public double? BudgetUsedRatio { get; set; }

        /// <summary>
        /// Projected cost to completion (EVM-style).
        /// </summary>
        /// <value>Projected cost to completion (EVM-style).</value>
        [JsonPropertyName("forecastAtCompletion")]
        public string ForecastAtCompletion { get; set; }

        /// <summary>
        /// Gets or Sets CostPerM2
        /// </summary>
        [JsonPropertyName("costPerM2")]
        public string CostPerM2 { get; set; }

        /// <summary>
        /// Gets or Sets ForecastCostPerM2
        /// </summary>
        [JsonPropertyName("forecastCostPerM2")]
        public string ForecastCostPerM2 { get; set; }

        /// <summary>
        /// Gets or Sets BuiltAreaM2
        /// </summary>
        [JsonPropertyName("builtAreaM2")]
        public string BuiltAreaM2 { get; set; }

        /// <summary>
        /// What they will be paid next, computed.
        /// </summary>
        /// <value>What they will be paid next, computed.</value>
        [JsonPropertyName("nextAdvanceText")]
        public string NextAdvanceText { get; set; }

        /// <summary>
        /// CP/GMP guaranteed cap — own-crews only (D11).
        /// </summary>
        /// <value>CP/GMP guaranteed cap — own-crews only (D11).</value>
        [JsonPropertyName("gmp")]
        public CpGmpPosition Gmp { get; set; }

        /// <summary>
        /// Gets or Sets GmpAll
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<CpGmpPosition> GmpAllOption { get; private set; }

        /// <summary>
        /// Gets or Sets GmpAll
        /// </summary>
        [JsonPropertyName("gmpAll")]
        public CpGmpPosition GmpAll { get { return this.GmpAllOption.Value; } set { this.GmpAllOption = new Option<CpGmpPosition>(value); } }

        /// <summary>
        /// gmpAll.totalCost + 5% fee on Reimbursable+Savings, NOT on AllowanceContingency (the orchestrator composes it — the App never multiplies).
        /// </summary>
        /// <value>gmpAll.totalCost + 5% fee on Reimbursable+Savings, NOT on AllowanceContingency (the orchestrator composes it — the App never multiplies).</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<string> FeeIncludingPendingOption { get; private set; }

        /// <summary>
        /// gmpAll.totalCost + 5% fee on Reimbursable+Savings, NOT on AllowanceContingency (the orchestrator composes it — the App never multiplies).
        /// </summary>
        /// <value>gmpAll.totalCost + 5% fee on Reimbursable+Savings, NOT on AllowanceContingency (the orchestrator composes it — the App never multiplies).</value>
        [JsonPropertyName("feeIncludingPending")]
        public string FeeIncludingPending { get { return this.FeeIncludingPendingOption.Value; } set { this.FeeIncludingPendingOption = new Option<string>(value); } }

        /// <summary>
        /// gmpAll.totalCost because of pending cost-lines.
        /// </summary>
        /// <value>gmpAll.totalCost because of pending cost-lines.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<string> PendingCostOption { get; private set; }

        /// <summary>
        /// gmpAll.totalCost because of pending cost-lines.
        /// </summary>
        /// <value>gmpAll.totalCost because of pending cost-lines.</value>
        [JsonPropertyName("pendingCost")]
        public string PendingCost { get { return this.PendingCostOption.Value; } set { this.PendingCostOption = new Option<string>(value); } }

        /// <summary>
        /// Pending count behind it.
        /// </summary>
        /// <value>Pending count behind it.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<int?> PendingLinesOption { get; private set; }

        /// <summary>
        /// Pending count behind it.
        /// </summary>
        /// <value>Pending count behind it.</value>
        [JsonPropertyName("pendingLines")]
        public int? PendingLines { get { return this.PendingLinesOption.Value; } set { this.PendingLinesOption = new Option<int?>(value); } }

        /// <summary>
        /// pending + held lines excluded from the settlement (approved, awaiting close).
        /// </summary>
        /// <value>pending + held lines excluded from the settlement (approved, awaiting close).</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<string> NonReimbursableTotalOption { get; private set; }

        /// <summary>
        /// pending + held lines excluded from the settlement (approved, awaiting close).
        /// </summary>
        /// <value>pending + held lines excluded from the settlement (approved, awaiting close).</value>
        [JsonPropertyName("nonReimbursableTotal")]
        public string NonReimbursableTotal { get { return this.NonReimbursableTotalOption.Value; } set { this.NonReimbursableTotalOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets NonReimbursableLines
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<int?> NonReimbursableLinesOption { get; private set; }

        /// <summary>
        /// Gets or Sets NonReimbursableLines
        /// </summary>
        [JsonPropertyName("nonReimbursableLines")]
        public int? NonReimbursableLines { get { return this.NonReimbursableLinesOption.Value; } set { this.NonReimbursableLinesOption = new Option<int?>(value); } }

        /// <summary>
        /// Display text when it&#39;s less than 30d (not money-gated).
        /// </summary>
        /// <value>Display text when it&#39;s less than 30d (not money-gated).</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<string> LowFloatTextOption { get; private set; }

        /// <summary>
        /// Display text when it&#39;s less than 30d (not money-gated).
        /// </summary>
        /// <value>Display text when it&#39;s less than 30d (not money-gated).</value>
        [JsonPropertyName("lowFloatText")]
        public string LowFloatText { get { return this.LowFloatTextOption.Value; } set { this.LowFloatTextOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets StatementDraft
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)] // hide from any generated code completion
        public Option<CpStatementDraftPlan> StatementDraftOption { get; private set; }

        /// <summary>
        /// Gets or Sets StatementDraft
        /// </summary>
        [JsonPropertyName("statementDraft")]
        public CpStatementDraftPlan StatementDraft { get { return this.StatementDraftOption.Value; } set { this.StatementDraftOption = new Option<CpStatementDraftPlan>(value); } }



        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every field is printed, including the optional ones, which are read through their
            // Value getters. Lists show the result of their own ToString rather than their
            // contents.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostPlusDashboard {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ViewerParty: ").Append(ViewerParty).Append("\n");
            sb.Append("  SeeMoney: ").Append(SeeMoney).Append("\n");
            sb.Append("  DueToEngineer: ").Append(DueToEngineer).Append("\n");
            sb.Append("  PendingApprovals: ").Append(PendingApprovals).Append("\n");
            sb.Append("  OpenQuestions: ").Append(OpenQuestions).Append("\n");
            sb.Append("  OpenAnomalies: ").Append(OpenAnomalies).Append("\n");
            sb.Append("  AgingCount: ").Append(AgingCount).Append("\n");
            sb.Append("  LowFloat: ").Append(LowFloat).Append("\n");
            sb.Append("  LastExpenses: ").Append(LastExpenses).Append("\n");
            sb.Append("  UnpaidCrews: ").Append(UnpaidCrews).Append("\n");
            sb.Append("  ByCategory: ").Append(ByCategory).Append("\n");
            sb.Append("  Monthly: ").Append(Monthly).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  SpentToDate: ").Append(SpentToDate).Append("\n");
            sb.Append("  FeeToDate: ").Append(FeeToDate).Append("\n");
            sb.Append("  Float: ").Append(Float).Append("\n");
            sb.Append("  Budget: ").Append(Budget).Append("\n");
            sb.Append("  BudgetUsedRatio: ").Append(BudgetUsedRatio).Append("\n");
            sb.Append("  ForecastAtCompletion: ").Append(ForecastAtCompletion).Append("\n");
            sb.Append("  CostPerM2: ").Append(CostPerM2).Append("\n");
            sb.Append("  ForecastCostPerM2: ").Append(ForecastCostPerM2).Append("\n");
            sb.Append("  BuiltAreaM2: ").Append(BuiltAreaM2).Append("\n");
            sb.Append("  NextAdvanceText: ").Append(NextAdvanceText).Append("\n");
            sb.Append("  Gmp: ").Append(Gmp).Append("\n");
            // GmpAll and the optional fields below are read through Option.Value, so an unset
            // field prints the same way as a null one.
            sb.Append("  GmpAll: ").Append(GmpAll).Append("\n");
            sb.Append("  FeeIncludingPending: ").Append(FeeIncludingPending).Append("\n");
            sb.Append("  PendingCost: ").Append(PendingCost).Append("\n");
            sb.Append("  PendingLines: ").Append(PendingLines).Append("\n");
            sb.Append("  NonReimbursableTotal: ").Append(NonReimbursableTotal).Append("\n");
            sb.Append("  NonReimbursableLines: ").Append(NonReimbursableLines).Append("\n");
            sb.Append("  LowFloatText: ").Append(LowFloatText).Append("\n");
            sb.Append("  StatementDraft: ").Append(StatementDraft).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Each rule is checked on its own and yields a separate result, so one call can report
        /// several invalid fields at once. Every money field here must be an optionally signed run
        /// of digits. "-1250" passes, while "1250.00" and "1,250" fail. Negative amounts are
        /// allowed, and a null money field is never reported.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {

            // ProjectId (string) minLength
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                // The guard above fires only for an empty ProjectId. A null ProjectId passes.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });
            }
            // SpentToDate (string) pattern
            Regex regexSpentToDate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // SpentToDate and the money fields after it may be null, because they default to null
            // in the constructor. The null test comes first so that a null value counts as valid
            // rather than failing the match.
            if (this.SpentToDate != null && !regexSpentToDate.Match(this.SpentToDate).Success)
            {
                yield return new ValidationResult("Invalid value for SpentToDate, must match a pattern of " + regexSpentToDate, new[] { "SpentToDate" });
            }
            // FeeToDate (string) pattern
            Regex regexFeeToDate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Each money field builds its own Regex on every Validate call. The pattern text is
            // identical across the money fields.
            if (this.FeeToDate != null && !regexFeeToDate.Match(this.FeeToDate).Success)
            {
                yield return new ValidationResult("Invalid value for FeeToDate, must match a pattern of " + regexFeeToDate, new[] { "FeeToDate" });
            }
            // Float (string) pattern
            Regex regexFloat = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Float is a whole-number money string, like SpentToDate.
            if (this.Float != null && !regexFloat.Match(this.Float).Success)
            {
                yield return new ValidationResult("Invalid value for Float, must match a pattern of " + regexFloat, new[] { "Float" });
            }
            // Budget (string) pattern
            Regex regexBudget = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (this.Budget != null && !regexBudget.Match(this.Budget).Success)
            {
                yield return new ValidationResult("Invalid value for Budget, must match a pattern of " + regexBudget, new[] { "Budget" });
            }
            // ForecastAtCompletion (string) pattern
            Regex regexForecastAtCompletion = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (this.ForecastAtCompletion != null && !regexForecastAtCompletion.Match(this.ForecastAtCompletion).Success)
            {
                yield return new ValidationResult("Invalid value for ForecastAtCompletion, must match a pattern of " + regexForecastAtCompletion, new[] { "ForecastAtCompletion" });
            }
            // CostPerM2 (string) pattern
            Regex regexCostPerM2 = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (this.CostPerM2 != null && !regexCostPerM2.Match(this.CostPerM2).Success)
            {
                yield return new ValidationResult("Invalid value for CostPerM2, must match a pattern of " + regexCostPerM2, new[] { "CostPerM2" });
            }
            // ForecastCostPerM2 (string) pattern
            Regex regexForecastCostPerM2 = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (this.ForecastCostPerM2 != null && !regexForecastCostPerM2.Match(this.ForecastCostPerM2).Success)
            {
                yield return new ValidationResult("Invalid value for ForecastCostPerM2, must match a pattern of " + regexForecastCostPerM2, new[] { "ForecastCostPerM2" });
            }
            // BuiltAreaM2 (string) pattern
            Regex regexBuiltAreaM2 = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // BuiltAreaM2 is the only numeric string that accepts a fractional part. "1234.5"
            // passes, but "1234." and ".5" fail, because digits are required on both sides of the
            // point.
            if (this.BuiltAreaM2 != null && !regexBuiltAreaM2.Match(this.BuiltAreaM2).Success)
            {
                yield return new ValidationResult("Invalid value for BuiltAreaM2, must match a pattern of " + regexBuiltAreaM2, new[] { "BuiltAreaM2" });
            }
            // FeeIncludingPending (string) pattern
            Regex regexFeeIncludingPending = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // The optional fields are checked through their Option wrapper, so a field that was
            // never set and one set to null are both skipped. Only a non-null string is tested
            // against the whole-number pattern.
            if (this.FeeIncludingPendingOption.Value != null && !regexFeeIncludingPending.Match(this.FeeIncludingPending).Success)
            {
                yield return new ValidationResult("Invalid value for FeeIncludingPending, must match a pattern of " + regexFeeIncludingPending, new[] { "FeeIncludingPending" });
            }
            // PendingCost (string) pattern
            Regex regexPendingCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // PendingCost follows the same rule as FeeIncludingPending. It is tested only when the
            // wrapped value is non-null.
            if (this.PendingCostOption.Value != null && !regexPendingCost.Match(this.PendingCost).Success)
            {
                yield return new ValidationResult("Invalid value for PendingCost, must match a pattern of " + regexPendingCost, new[] { "PendingCost" });
            }
            // NonReimbursableTotal (string) pattern
            Regex regexNonReimbursableTotal = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // NonReimbursableTotal uses the same whole-number rule. PendingLines has no minimum
            // check in this method, so it is not validated here.
            if (this.NonReimbursableTotalOption.Value != null && !regexNonReimbursableTotal.Match(this.NonReimbursableTotal).Success)
            {
                yield return new ValidationResult("Invalid value for NonReimbursableTotal, must match a pattern of " + regexNonReimbursableTotal, new[] { "NonReimbursableTotal" });
            }
            // NonReimbursableLines (int?) minimum
            if(this.NonReimbursableLinesOption.IsSet && this.NonReimbursableLines < (int?)0)
            {
                // This check runs only when NonReimbursableLines was set. A set value of null also
                // passes, because a lifted comparison of null with 0 is false. So only an explicit
                // negative count, such as -1, yields this result.
                yield return new ValidationResult("Invalid value for NonReimbursableLines, must be a value greater than or equal to 0.", new [] { "NonReimbursableLines" });
            }            yield break;
        }
    }
}
