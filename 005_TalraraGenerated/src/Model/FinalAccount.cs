using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A finalised account for one project — the total it is worth, what has
    /// been certified, what the contractor is owed and the retention to be released,
    /// across all IPCs, variation orders, records of agreement and penalties.
    /// </summary>
    public partial class FinalAccount : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Status.
        /// </summary>
        [JsonPropertyName("status")]
        public FinalAccountStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Next.
        /// </summary>
        [JsonPropertyName("next")]
        public FinalNextStep Next { get; set; }

        /// <summary>
        /// Project.
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Changes whenever the work does.
        /// </summary>
        [JsonPropertyName("revision")]
        public int Revision { get; set; }

        /// <summary>
        /// Gets or Sets AsOf.
        /// </summary>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Gets or Sets Inputs.
        /// </summary>
        [JsonPropertyName("inputs")]
        public FinalAccountDraft Inputs { get; set; }

        /// <summary>
        /// Gets or Sets Rules.
        /// </summary>
        [JsonPropertyName("rules")]
        public IpcRules Rules { get; set; }

        /// <summary>
        /// What the contract was worth when it was signed, in halalas.
        /// </summary>
        [JsonPropertyName("contractValue")]
        public string ContractValue { get; set; }

        /// <summary>
        /// What has been added or taken off since, in halalas.
        /// </summary>
        [JsonPropertyName("variationValue")]
        public string VariationValue { get; set; }

        /// <summary>
        /// What the project is worth now — the contract value plus the net variation.
        /// </summary>
        [JsonPropertyName("effectiveValue")]
        public string EffectiveValue { get; set; }

        /// <summary>
        /// Gets or Sets Certified.
        /// </summary>
        [JsonPropertyName("certified")]
        public IpcLayer Certified { get; set; }

        /// <summary>
        /// Gets or Sets Final.
        /// </summary>
        [JsonPropertyName("final")]
        public IpcLayer Final { get; set; }

        /// <summary>
        /// Gets or Sets Balance.
        /// </summary>
        [JsonPropertyName("balance")]
        public IpcLayer Balance { get; set; }

        /// <summary>
        /// Gets or Sets Penalty.
        /// </summary>
        [JsonPropertyName("penalty")]
        public string Penalty { get; set; }

        /// <summary>
        /// What has been certified and not yet paid, in halalas.
        /// </summary>
        [JsonPropertyName("amountDue")]
        public string AmountDue { get; set; }

        /// <summary>
        /// What is still held back, in halalas.
        /// </summary>
        [JsonPropertyName("retentionHeld")]
        public string RetentionHeld { get; set; }

        /// <summary>
        /// Gets or Sets HandoverRelease.
        /// </summary>
        [JsonPropertyName("handoverRelease")]
        public string HandoverRelease { get; set; }

        /// <summary>
        /// Gets or Sets DlpRelease.
        /// </summary>
        [JsonPropertyName("dlpRelease")]
        public string DlpRelease { get; set; }

        /// <summary>
        /// Gets or Sets DlpEndsOn.
        /// </summary>
        [JsonPropertyName("dlpEndsOn")]
        public DateOnly DlpEndsOn { get; set; }

        /// <summary>
        /// Gets or Sets Lines.
        /// </summary>
        [JsonPropertyName("lines")]
        public List<FinalAccountLine> Lines { get; set; }

        /// <summary>
        /// Work that has been certified but not yet paid for.
        /// </summary>
        [JsonPropertyName("openIpcs")]
        public List<int> OpenIpcs { get; set; }

        /// <summary>
        /// Records of agreement that have been worked into this account.
        /// </summary>
        [JsonPropertyName("agreements")]
        public List<FinalAgreement> Agreements { get; set; }

        /// <summary>
        /// Gets or Sets Releases.
        /// </summary>
        [JsonPropertyName("releases")]
        public List<RetentionRelease> Releases { get; set; }

        /// <summary>
        /// Gets or Sets Checks.
        /// </summary>
        [JsonPropertyName("checks")]
        public List<FinalAccountCheck> Checks { get; set; }

        /// <summary>
        /// Whether a consultant&apos;s user key may settle it.
        /// </summary>
        [JsonPropertyName("mayAct")]
        public bool MayAct { get; set; }

        /// <summary>
        /// Gets or Sets PreparedBy.
        /// </summary>
        [JsonPropertyName("preparedBy")]
        public string? PreparedBy { get; set; }

        /// <summary>
        /// Gets or Sets PreparedAt.
        /// </summary>
        [JsonPropertyName("preparedAt")]
        public DateTimeOffset? PreparedAt { get; set; }

        /// <summary>
        /// Gets or Sets CertifiedBy.
        /// </summary>
        [JsonPropertyName("certifiedBy")]
        public string? CertifiedBy { get; set; }

        /// <summary>
        /// Gets or Sets CertifiedAt.
        /// </summary>
        [JsonPropertyName("certifiedAt")]
        public DateTimeOffset? CertifiedAt { get; set; }

        /// <summary>
        /// Gets or Sets Lock.
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock Lock { get; set; }

        /// <summary>
        /// Each optional member is stored in a Client.Option wrapper so the model can tell "never
        /// supplied" apart from "supplied as null". The setter below always wraps whatever it is
        /// given, so assigning null still marks the value as supplied. The same pattern repeats for
        /// every Option-backed member that follows.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<List<ReadinessAdvisory>> AdvisoriesOption { get; private set; }
        /// <summary>
        /// Gets or Sets Advisories.
        /// </summary>
        [JsonPropertyName("advisories")]
        public List<ReadinessAdvisory> Advisories { get { return this.AdvisoriesOption.Value; } set { this.AdvisoriesOption = new Client.Option<List<ReadinessAdvisory>>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> DueNowOption { get; private set; }
        /// <summary>
        /// Gets or Sets DueNow.
        /// </summary>
        [JsonPropertyName("dueNow")]
        public string? DueNow { get { return this.DueNowOption.Value; } set { this.DueNowOption = new Client.Option<string>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> DueNowTextOption { get; private set; }
        /// <summary>
        /// Gets or Sets DueNowText.
        /// </summary>
        [JsonPropertyName("dueNowText")]
        public string? DueNowText { get { return this.DueNowTextOption.Value; } set { this.DueNowTextOption = new Client.Option<string>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> RetentionDueNowOption { get; private set; }
        /// <summary>
        /// Gets or Sets RetentionDueNow.
        /// </summary>
        [JsonPropertyName("retentionDueNow")]
        public string? RetentionDueNow { get { return this.RetentionDueNowOption.Value; } set { this.RetentionDueNowOption = new Client.Option<string>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> AdvanceRemainingOption { get; private set; }
        /// <summary>
        /// Gets or Sets AdvanceRemaining.
        /// </summary>
        [JsonPropertyName("advanceRemaining")]
        public string? AdvanceRemaining { get { return this.AdvanceRemainingOption.Value; } set { this.AdvanceRemainingOption = new Client.Option<string>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<FinalActions> ActionsOption { get; private set; }
        /// <summary>
        /// Gets or Sets Actions.
        /// </summary>
        [JsonPropertyName("actions")]
        public FinalActions Actions { get { return this.ActionsOption.Value; } set { this.ActionsOption = new Client.Option<FinalActions>(value); } }

        /// <summary>
        /// NeedsConsultant is a nullable bool inside an Option, so it can be absent, present as
        /// null, or present as true or false. These are three different states, and collapsing them
        /// into a plain bool would lose that difference.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<bool?> NeedsConsultantOption { get; private set; }
        /// <summary>
        /// Gets or Sets NeedsConsultant.
        /// </summary>
        [JsonPropertyName("needsConsultant")]
        public bool? NeedsConsultant { get { return this.NeedsConsultantOption.Value; } set { this.NeedsConsultantOption = new Client.Option<bool?>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> NeedsConsultantTextOption { get; private set; }
        /// <summary>
        /// Gets or Sets NeedsConsultantText.
        /// </summary>
        [JsonPropertyName("needsConsultantText")]
        public string? NeedsConsultantText { get { return this.NeedsConsultantTextOption.Value; } set { this.NeedsConsultantTextOption = new Client.Option<string>(value); } }

        /// <summary>
        /// Initializes a new instance of the <see cref="FinalAccount" /> class.
        /// </summary>
        /// <param name="projectId">Project (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="revision">Changes whenever the work does, so a record of agreement or a retention claim slipped in at the last moment is noticed rather than missed. (required).</param>
        /// <param name="asOf">asOf (required).</param>
        /// <param name="inputs">inputs (required).</param>
        /// <param name="rules">rules (required).</param>
        /// <param name="contractValue">What the contract was worth when it was signed, in halalas. (required).</param>
        /// <param name="variationValue">What has been added or taken off since, in halalas. (required).</param>
        /// <param name="effectiveValue">What the project is worth now — the contract value plus the net variation. (required).</param>
        /// <param name="certified">certified (required).</param>
        /// <param name="final">final (required).</param>
        /// <param name="balance">balance (required).</param>
        /// <param name="penalty">penalty (required).</param>
        /// <param name="amountDue">What has been certified and not yet paid, in halalas. (required).</param>
        /// <param name="retentionHeld">What is still held back, in halalas. (required).</param>
        /// <param name="handoverRelease">handoverRelease (required).</param>
        /// <param name="dlpRelease">dlpRelease (required).</param>
        /// <param name="dlpEndsOn">dlpEndsOn (required).</param>
        /// <param name="lines">lines (required).</param>
        /// <param name="openIpcs">Work that has been certified but not yet paid for, so is not part of the final account&apos;s certified total. (required).</param>
        /// <param name="agreements">Records of agreement that have been worked into this account and against which the undisputed amount has already been paid on an application for payment. (required).</param>
        /// <param name="releases">releases (required).</param>
        /// <param name="checks">checks (required).</param>
        /// <param name="next">next (required).</param>
        /// <param name="mayAct">Whether a consultant&apos;s user key may settle it. (required).</param>
        /// <param name="preparedBy">preparedBy (required).</param>
        /// <param name="preparedAt">preparedAt (required).</param>
        /// <param name="certifiedBy">certifiedBy (required).</param>
        /// <param name="certifiedAt">certifiedAt (required).</param>
        /// <param name="lock">lock (required).</param>
        /// <param name="advisories">advisories.</param>
        /// <param name="dueNow">dueNow.</param>
        /// <param name="dueNowText">dueNowText.</param>
        /// <param name="retentionDueNow">retentionDueNow.</param>
        /// <param name="advanceRemaining">advanceRemaining.</param>
        /// <param name="actions">actions.</param>
        /// <param name="needsConsultant">True when a consultant needs to be brought in and the consultant has not been made financially responsible for that, so there is no one to invoice. The amount still comes off this account — it only determines who the invoice is addressed to..</param>
        /// <param name="needsConsultantText">needsConsultantText.</param>
        [JsonConstructor]
        public FinalAccount(string projectId, FinalAccountStatus status, int revision, DateTimeOffset asOf, FinalAccountDraft inputs, IpcRules rules, string contractValue, string variationValue, string effectiveValue, IpcLayer certified, IpcLayer final, IpcLayer balance, string penalty, string amountDue, string retentionHeld, string handoverRelease, string dlpRelease, DateOnly dlpEndsOn, List<FinalAccountLine> lines, List<int> openIpcs, List<FinalAgreement> agreements, List<RetentionRelease> releases, List<FinalAccountCheck> checks, FinalNextStep next, bool mayAct, string? preparedBy = default, DateTimeOffset? preparedAt = default, string? certifiedBy = default, DateTimeOffset? certifiedAt = default, Lock @lock = default, Client.Option<List<ReadinessAdvisory>> advisories = default, Client.Option<string> dueNow = default, Client.Option<string> dueNowText = default, Client.Option<string> retentionDueNow = default, Client.Option<string> advanceRemaining = default, Client.Option<FinalActions> actions = default, Client.Option<bool?> needsConsultant = default, Client.Option<string> needsConsultantText = default)
        {
            // Required values are stored exactly as given and are not null-checked here. The only
            // checks on them run in Validate, and most of those skip nulls.
            ProjectId = projectId;
            Status = status;
            Revision = revision;
            AsOf = asOf;
            Inputs = inputs;
            Rules = rules;
            ContractValue = contractValue;
            VariationValue = variationValue;
            EffectiveValue = effectiveValue;
            Certified = certified;
            Final = final;
            Balance = balance;
            Penalty = penalty;
            AmountDue = amountDue;
            RetentionHeld = retentionHeld;
            HandoverRelease = handoverRelease;
            DlpRelease = dlpRelease;
            DlpEndsOn = dlpEndsOn;
            Lines = lines;
            OpenIpcs = openIpcs;
            Agreements = agreements;
            Releases = releases;
            Checks = checks;
            Next = next;
            MayAct = mayAct;
            PreparedBy = preparedBy;
            PreparedAt = preparedAt;
            CertifiedBy = certifiedBy;
            CertifiedAt = certifiedAt;
            this.Lock = @lock;
            // The optional arguments go straight into the Option backing properties rather than
            // through the public setters. An argument the caller leaves out therefore stays as the
            // Option type's default, instead of being marked as supplied. Going through the
            // setters would wrap even the default as a supplied value.
            this.AdvisoriesOption = advisories;
            this.DueNowOption = dueNow;
            this.DueNowTextOption = dueNowText;
            this.RetentionDueNowOption = retentionDueNow;
            this.AdvanceRemainingOption = advanceRemaining;
            this.ActionsOption = actions;
            this.NeedsConsultantOption = needsConsultant;
            this.NeedsConsultantTextOption = needsConsultantText;
        }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append(object) calls each value's own ToString. Nested models print
            // their own text this way, while null values add nothing after the label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class FinalAccount {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Revision: ").Append(Revision).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  Inputs: ").Append(Inputs).Append("\n");
            sb.Append("  Rules: ").Append(Rules).Append("\n");
            sb.Append("  ContractValue: ").Append(ContractValue).Append("\n");
            sb.Append("  VariationValue: ").Append(VariationValue).Append("\n");
            sb.Append("  EffectiveValue: ").Append(EffectiveValue).Append("\n");
            sb.Append("  Certified: ").Append(Certified).Append("\n");
            sb.Append("  Final: ").Append(Final).Append("\n");
            sb.Append("  Balance: ").Append(Balance).Append("\n");
            sb.Append("  Penalty: ").Append(Penalty).Append("\n");
            sb.Append("  AmountDue: ").Append(AmountDue).Append("\n");
            sb.Append("  RetentionHeld: ").Append(RetentionHeld).Append("\n");
            sb.Append("  HandoverRelease: ").Append(HandoverRelease).Append("\n");
            sb.Append("  DlpRelease: ").Append(DlpRelease).Append("\n");
            sb.Append("  DlpEndsOn: ").Append(DlpEndsOn).Append("\n");
            // For the List properties, Append prints List<T>.ToString(), which is the type name,
            // not the items. Lines, OpenIpcs, Agreements, Releases, Checks and Advisories
            // therefore show no contents in this output.
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  OpenIpcs: ").Append(OpenIpcs).Append("\n");
            sb.Append("  Agreements: ").Append(Agreements).Append("\n");
            sb.Append("  Releases: ").Append(Releases).Append("\n");
            sb.Append("  Checks: ").Append(Checks).Append("\n");
            sb.Append("  Next: ").Append(Next).Append("\n");
            sb.Append("  MayAct: ").Append(MayAct).Append("\n");
            sb.Append("  PreparedBy: ").Append(PreparedBy).Append("\n");
            sb.Append("  PreparedAt: ").Append(PreparedAt).Append("\n");
            sb.Append("  CertifiedBy: ").Append(CertifiedBy).Append("\n");
            sb.Append("  CertifiedAt: ").Append(CertifiedAt).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Advisories: ").Append(Advisories).Append("\n");
            sb.Append("  DueNow: ").Append(DueNow).Append("\n");
            sb.Append("  DueNowText: ").Append(DueNowText).Append("\n");
            sb.Append("  RetentionDueNow: ").Append(RetentionDueNow).Append("\n");
            sb.Append("  AdvanceRemaining: ").Append(AdvanceRemaining).Append("\n");
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  NeedsConsultant: ").Append(NeedsConsultant).Append("\n");
            sb.Append("  NeedsConsultantText: ").Append(NeedsConsultantText).Append("\n");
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
            // Null is skipped here, so only an empty string fails this check; any non-empty
            // ProjectId passes. Whether a required value is null is never checked in this method.
            if (ProjectId != null && ProjectId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // Revision (int) minimum
            if (Revision < (int)0)
            {
                // Zero is allowed, so the smallest accepted revision is 0; only a negative value
                // such as -1 yields a result.
                yield return new ValidationResult("Invalid value for Revision, must be a value greater than or equal to 0.", new [] { "Revision" });
            }

            // ContractValue (string) pattern
            Regex regexContractValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Money amounts travel as strings of whole halalas, with no decimal point, so no
            // fraction is ever written out. The pattern accepts an optional leading minus followed
            // by digits only: "150000" and "-2500" pass, while "+2500", "1,500", "15.00", " 15"
            // and "" fail. No range is enforced, so a value longer than any numeric type can hold
            // still passes. Without RegexOptions.ECMAScript, \d also matches non-ASCII Unicode
            // decimal digits. In .NET, $ also matches just before a final "\n", so "2500\n" passes
            // too. A null value is skipped rather than reported.
            if (ContractValue != null && false == regexContractValue.Match(ContractValue).Success)
            {
                yield return new ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, new [] { "ContractValue" });
            }

            // VariationValue (string) pattern
            Regex regexVariationValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // The same whole-halala rule as ContractValue applies, and a minus sign is allowed.
            // That lets a variation that takes value off be negative, for example "-500000".
            if (VariationValue != null && false == regexVariationValue.Match(VariationValue).Success)
            {
                yield return new ValidationResult("Invalid value for VariationValue, must match a pattern of " + regexVariationValue, new [] { "VariationValue" });
            }

            // EffectiveValue (string) pattern
            Regex regexEffectiveValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // This value is only checked for format here. Nothing in this method checks that it
            // equals ContractValue plus VariationValue; for example, with a contract of "1000000"
            // and a variation of "-200000", a value of "800000" is not enforced.
            if (EffectiveValue != null && false == regexEffectiveValue.Match(EffectiveValue).Success)
            {
                yield return new ValidationResult("Invalid value for EffectiveValue, must match a pattern of " + regexEffectiveValue, new [] { "EffectiveValue" });
            }

            // Penalty (string) pattern
            Regex regexPenalty = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Penalty, like every amount here, is checked only for its digit format, and a
            // negative value is accepted.
            if (Penalty != null && false == regexPenalty.Match(Penalty).Success)
            {
                yield return new ValidationResult("Invalid value for Penalty, must match a pattern of " + regexPenalty, new [] { "Penalty" });
            }

            // AmountDue (string) pattern
            Regex regexAmountDue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (AmountDue != null && false == regexAmountDue.Match(AmountDue).Success)
            {
                yield return new ValidationResult("Invalid value for AmountDue, must match a pattern of " + regexAmountDue, new [] { "AmountDue" });
            }

            // RetentionHeld (string) pattern
            Regex regexRetentionHeld = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (RetentionHeld != null && false == regexRetentionHeld.Match(RetentionHeld).Success)
            {
                yield return new ValidationResult("Invalid value for RetentionHeld, must match a pattern of " + regexRetentionHeld, new [] { "RetentionHeld" });
            }

            // HandoverRelease (string) pattern
            Regex regexHandoverRelease = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (HandoverRelease != null && false == regexHandoverRelease.Match(HandoverRelease).Success)
            {
                yield return new ValidationResult("Invalid value for HandoverRelease, must match a pattern of " + regexHandoverRelease, new [] { "HandoverRelease" });
            }

            // DlpRelease (string) pattern
            Regex regexDlpRelease = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (DlpRelease != null && false == regexDlpRelease.Match(DlpRelease).Success)
            {
                yield return new ValidationResult("Invalid value for DlpRelease, must match a pattern of " + regexDlpRelease, new [] { "DlpRelease" });
            }

            // DueNow (string) pattern
            Regex regexDueNow = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // For the optional amounts, the check reads the Option's Value. A value that was
            // absent, or supplied as null, is therefore skipped, and only a supplied non-null
            // string has to match. DueNowText and NeedsConsultantText get no format check at all.
            if (DueNowOption.Value != null && false == regexDueNow.Match(DueNowOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for DueNow, must match a pattern of " + regexDueNow, new [] { "DueNow" });
            }

            // RetentionDueNow (string) pattern
            Regex regexRetentionDueNow = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (RetentionDueNowOption.Value != null && false == regexRetentionDueNow.Match(RetentionDueNowOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for RetentionDueNow, must match a pattern of " + regexRetentionDueNow, new [] { "RetentionDueNow" });
            }

            // AdvanceRemaining (string) pattern
            Regex regexAdvanceRemaining = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (AdvanceRemainingOption.Value != null && false == regexAdvanceRemaining.Match(AdvanceRemainingOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for AdvanceRemaining, must match a pattern of " + regexAdvanceRemaining, new [] { "AdvanceRemaining" });
            }

            // Validate is an iterator, so none of these checks run until a caller enumerates the
            // results. Every failing field produces its own result; the method does not stop at
            // the first failure.
            yield break;
        }
    }
}
