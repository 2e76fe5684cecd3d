/*
 * Carries one cost statement as a data object. It holds identity and period, status, line items
 * with category and WBS breakdowns, totals, a reconciliation list, two counters, a lock flag, the
 * review thread, the allowed actions, and submission and approval stamps. Required members come
 * first in the constructor. The optional ones follow as plain nullable values, except statusText
 * and carriedFrom, which are Options so that an absent value can be told apart from one given as
 * null. ToString builds a multi-line dump, and Validate checks only ProjectId.
 */
#nullable enable
namespace Talrara.Generated.Model
{
    public class CostStatement : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Every argument before feeRuleVersion has no default and must be supplied. The six
        /// optional ones from feeRuleVersion to approvedBy default to null, and the last two
        /// default to unset Options.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public CostStatement(string id, string projectId, int no, System.DateOnly periodFrom, System.DateOnly periodTo, CpStatementStatus status, System.Collections.Generic.List<CostStatementLine> lines, System.Collections.Generic.List<CpBreakdownRow> byCategory, System.Collections.Generic.List<CpBreakdownRow> byWbs, CostStatementTotals totals, System.Collections.Generic.List<MaterialRow> reconciliation, int lateCount, int excludedQuestioned, bool locked, System.Collections.Generic.List<CostReviewMessage> thread, CpAllowed allowed, int? feeRuleVersion = default, CpGmpPosition? gmp = default, System.DateTimeOffset? submittedAt = default, string? submittedBy = default, System.DateTimeOffset? approvedAt = default, string? approvedBy = default, Talrara.Generated.Client.Option<string> statusText = default, Talrara.Generated.Client.Option<int?> carriedFrom = default)
        {
            // No argument is checked here, so null strings or null lists are stored exactly as
            // given.
            Id = id;
            ProjectId = projectId;
            // No, LateCount and ExcludedQuestioned are plain ints with no range check anywhere in
            // this class.
            No = no;
            PeriodFrom = periodFrom;
            PeriodTo = periodTo;
            Status = status;
            // The lists are stored by reference, not copied, so later changes to the caller's list
            // show up in this statement; the same holds for ByCategory, ByWbs, Reconciliation and
            // Thread.
            Lines = lines;
            ByCategory = byCategory;
            ByWbs = byWbs;
            Totals = totals;
            Reconciliation = reconciliation;
            LateCount = lateCount;
            ExcludedQuestioned = excludedQuestioned;
            // Locked is only a flag: nothing in this class stops the setters from changing members
            // while it is true.
            Locked = locked;
            Thread = thread;
            Allowed = allowed;
            // For these plain nullable members, a null passed in and a value never supplied look
            // the same once stored.
            FeeRuleVersion = feeRuleVersion;
            Gmp = gmp;
            SubmittedAt = submittedAt;
            SubmittedBy = submittedBy;
            ApprovedAt = approvedAt;
            ApprovedBy = approvedBy;
            // Stored as given, so a default Option stays unset and remains distinct from a set
            // Option holding null.
            StatusTextOption = statusText;
            CarriedFromOption = carriedFrom;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public CpStatementStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets No
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Gets or Sets PeriodFrom
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("periodFrom")]
        public System.DateOnly PeriodFrom { get; set; }

        /// <summary>
        /// Gets or Sets PeriodTo
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("periodTo")]
        public System.DateOnly PeriodTo { get; set; }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("lines")]
        public System.Collections.Generic.List<CostStatementLine> Lines { get; set; }

        /// <summary>
        /// Gets or Sets ByCategory
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("byCategory")]
        public System.Collections.Generic.List<CpBreakdownRow> ByCategory { get; set; }

        /// <summary>
        /// Gets or Sets ByWbs
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("byWbs")]
        public System.Collections.Generic.List<CpBreakdownRow> ByWbs { get; set; }

        /// <summary>
        /// Gets or Sets Totals
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("totals")]
        public CostStatementTotals Totals { get; set; }

        /// <summary>
        /// Gets or Sets Reconciliation
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("reconciliation")]
        public System.Collections.Generic.List<MaterialRow> Reconciliation { get; set; }

        /// <summary>
        /// Gets or Sets LateCount
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("lateCount")]
        public int LateCount { get; set; }

        /// <summary>
        /// Gets or Sets ExcludedQuestioned
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("excludedQuestioned")]
        public int ExcludedQuestioned { get; set; }

        /// <summary>
        /// Gets or Sets Locked
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("locked")]
        public bool Locked { get; set; }

        /// <summary>
        /// Gets or Sets Thread
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("thread")]
        public System.Collections.Generic.List<CostReviewMessage> Thread { get; set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allowed")]
        public CpAllowed Allowed { get; set; }

        /// <summary>
        /// Gets or Sets FeeRuleVersion
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("feeRuleVersion")]
        public int? FeeRuleVersion { get; set; }

        /// <summary>
        /// الوضع التمويلي (GMP/Agency)
        /// </summary>
        /// <value>الوضع التمويلي (GMP/Agency)</value>
        [System.Text.Json.Serialization.JsonPropertyName("gmp")]
        public CpGmpPosition? Gmp { get; set; }

        /// <summary>
        /// Gets or Sets SubmittedAt
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("submittedAt")]
        public System.DateTimeOffset? SubmittedAt { get; set; }

        /// <summary>
        /// Gets or Sets SubmittedBy
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("submittedBy")]
        public string? SubmittedBy { get; set; }

        /// <summary>
        /// Gets or Sets ApprovedAt
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("approvedAt")]
        public System.DateTimeOffset? ApprovedAt { get; set; }

        /// <summary>
        /// Gets or Sets ApprovedBy
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("approvedBy")]
        public string? ApprovedBy { get; set; }

        /// <summary>
        /// Hidden from JSON and editors; the StatusText property below is the public path, and its
        /// setter always marks this Option set.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> StatusTextOption
        {
            get;
            // Private set: only the constructor or the StatusText setter replaces it.
            private set;
        }

        /// <summary>
        /// تسمية الحالة المدمجة للـUI
        /// </summary>
        /// <value>تسمية الحالة المدمجة للـUI</value>
        [System.Text.Json.Serialization.JsonPropertyName("statusText")]
        public string? StatusText { get { return this.StatusTextOption.Value; } set { this.StatusTextOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Works the same way for carriedFrom, but with int? inside: setting CarriedFrom to null
        /// gives a set Option holding null, which differs from the unset default.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<int?> CarriedFromOption
        {
            get;
            // Private set: only the constructor or the CarriedFrom setter replaces it.
            private set;
        }

        /// <summary>
        /// رقم مبين تُرحّل منه الفقرات الصالحة
        /// </summary>
        /// <value>رقم مبين تُرحّل منه الفقرات الصالحة</value>
        [System.Text.Json.Serialization.JsonPropertyName("carriedFrom")]
        public int? CarriedFrom { get { return this.CarriedFromOption.Value; } set { this.CarriedFromOption = new Talrara.Generated.Client.Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each member goes on its own line after a two-space indent. Values use their own
            // ToString with the current culture, so PeriodFrom and PeriodTo appear as
            // culture-formatted dates.
            var sb = new System.Text.StringBuilder();
            sb.Append("class CostStatement {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  PeriodFrom: ").Append(PeriodFrom).Append("\n");
            sb.Append("  PeriodTo: ").Append(PeriodTo).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            // A List's ToString gives its type name, so this line shows the list type rather than
            // the lines it holds; ByCategory, ByWbs, Reconciliation and Thread print the same way.
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  ByCategory: ").Append(ByCategory).Append("\n");
            sb.Append("  ByWbs: ").Append(ByWbs).Append("\n");
            // Totals and Allowed print through their own ToString, which may itself span several
            // lines.
            sb.Append("  Totals: ").Append(Totals).Append("\n");
            sb.Append("  Reconciliation: ").Append(Reconciliation).Append("\n");
            sb.Append("  LateCount: ").Append(LateCount).Append("\n");
            sb.Append("  ExcludedQuestioned: ").Append(ExcludedQuestioned).Append("\n");
            // Locked prints as True or False.
            sb.Append("  Locked: ").Append(Locked).Append("\n");
            sb.Append("  Thread: ").Append(Thread).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  FeeRuleVersion: ").Append(FeeRuleVersion).Append("\n");
            // A null nullable member appends nothing and leaves only the label, such as "  Gmp: "
            // with no value.
            sb.Append("  Gmp: ").Append(Gmp).Append("\n");
            sb.Append("  SubmittedAt: ").Append(SubmittedAt).Append("\n");
            sb.Append("  SubmittedBy: ").Append(SubmittedBy).Append("\n");
            sb.Append("  ApprovedAt: ").Append(ApprovedAt).Append("\n");
            sb.Append("  ApprovedBy: ").Append(ApprovedBy).Append("\n");
            // StatusText reads through its Option, so an unset value and a null value both print
            // empty.
            sb.Append("  StatusText: ").Append(StatusText).Append("\n");
            sb.Append("  CarriedFrom: ").Append(CarriedFrom).Append("\n");
            sb.Append("}\n");
            // The dump ends with a closing brace and a newline.
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Only a non-null ProjectId of length 0 yields a result: a length of 1 passes and null
            // is skipped.
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // No other member is checked, so a statement whose PeriodTo is before PeriodFrom, or
            // whose counts are negative, still yields no result.
            yield break;
        }
    }
}
