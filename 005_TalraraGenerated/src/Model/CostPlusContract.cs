using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The funding source — how the project is paid for. DELTA: projectId + contractBasis + configured + basisLocked + mayEdit (audit ceiling).
    /// </summary>
    public class CostPlusContract : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CostPlusContract" /> class.
        /// </summary>
        /// <param name="projectId">Required</param>
        /// <param name="contractBasis">Required</param>
        /// <param name="configured">fill-state</param>
        /// <param name="basisLocked">true once shipped/funded</param>
        /// <param name="areaRules">per-system (exactly 30/40/30) — ALWAYS whole-project | per-area; the UI hides it when one system is left</param>
        /// <param name="funding">Required</param>
        /// <param name="approvalMode">Required</param>
        /// <param name="period">Required</param>
        /// <param name="feeTiming">Required</param>
        /// <param name="ownerDirectInBase">default false (the spreadsheet rule) — admin switch with a warning to the owner; whenever a per_production invoice actually draws on the construction stock (a factory draw), the engine auto-nets built_m2 × factory-m² unit into that invoice’s fee base whatever the switch says.; Required</param>
        /// <param name="ownerDirectFactor">Required — 0..1; the factor of the actual m² unit the factory would use; Required</param>
        /// <param name="gmpScope">default priced-and-hybrid; the admin can widen/tighten; Required</param>
        /// <param name="overrunRule">Required</param>
        /// <param name="overrunOwnerShare">Required</param>
        /// <param name="savingEngineerShare">Required</param>
        /// <param name="overrunEngineerShare">Required</param>
        /// <param name="feeFloorZero">default true — a fee can never go negative when costs run below the GMP</param>
        /// <param name="priceCheckThreshold">Required</param>
        /// <param name="reconciliationThreshold">Required</param>
        /// <param name="agingDays">Required</param>
        /// <param name="lowFloatThreshold">Required</param>
        /// <param name="scopeText">Required</param>
        /// <param name="scopeExcluded">Required</param>
        /// <param name="milestones">Required</param>
        /// <param name="ownedEquipment">Required</param>
        /// <param name="mayEdit">audit ceiling only: owner while shipping–owner_first_approval, admin before — NEVER a send gate; Required</param>
        /// <param name="ownerName">ownerName</param>
        /// <param name="ownerPhone">ownerPhone</param>
        /// <param name="builtAreaM2">builtAreaM2</param>
        /// <param name="receiptRequiredAbove">0 = optional</param>
        /// <param name="approvalThreshold">0 = none</param>
        /// <param name="periodAnchor">periodAnchor</param>
        /// <param name="gmp">null while COST_ESTIMATE_UNLOCKED = none</param>
        /// <param name="targetCost">null while COST_ESTIMATE_UNLOCKED = none</param>
        /// <param name="region">null until 1.5 DAN locks the region; a VALUES ENUM (ChatGPT round 2) — NOT a DocumentType/Stage model: the region is a DAN v3 market-factor vocabulary key, validated against known regions at the price-check pin</param>
        /// <param name="feeRule">null when FEE_RULE_UNLOCKED=false</param>
        /// <param name="updatedAt">Lock metadata shown in the UI (ChatGPT round 2)</param>
        [JsonConstructor]
        public CostPlusContract(string projectId, ContractBasis contractBasis, bool configured, bool basisLocked, List<CpAreaRule> areaRules, CpFunding funding, CpApprovalMode approvalMode, CpPeriod period, CpFeeTiming feeTiming, CpOwnerDirectInBase ownerDirectInBase, double ownerDirectFactor, CpGmpScope gmpScope, CpOverrunRule overrunRule, double overrunOwnerShare, double savingEngineerShare, double overrunEngineerShare, bool feeFloorZero, double priceCheckThreshold, double reconciliationThreshold, int agingDays, string lowFloatThreshold, string scopeText, List<string> scopeExcluded, List<CpMilestone> milestones, List<CpOwnedEquipment> ownedEquipment, bool mayEdit, string ownerName = default, string ownerPhone = default, string builtAreaM2 = default, string receiptRequiredAbove = default, string approvalThreshold = default, DateOnly? periodAnchor = default, string gmp = default, string targetCost = default, string region = default, CpFeeRule feeRule = default, Option<DateTimeOffset?> updatedAt = default)
        {
            // The constructor only assigns; no range, length or pattern rule is enforced here, so
            // out-of-range values exist until Validate is run.
            ProjectId = projectId;
            ContractBasis = contractBasis;
            Configured = configured;
            BasisLocked = basisLocked;
            AreaRules = areaRules;
            Funding = funding;
            ApprovalMode = approvalMode;
            Period = period;
            FeeTiming = feeTiming;
            OwnerDirectInBase = ownerDirectInBase;
            OwnerDirectFactor = ownerDirectFactor;
            GmpScope = gmpScope;
            OverrunRule = overrunRule;
            OverrunOwnerShare = overrunOwnerShare;
            SavingEngineerShare = savingEngineerShare;
            OverrunEngineerShare = overrunEngineerShare;
            FeeFloorZero = feeFloorZero;
            PriceCheckThreshold = priceCheckThreshold;
            ReconciliationThreshold = reconciliationThreshold;
            AgingDays = agingDays;
            LowFloatThreshold = lowFloatThreshold;
            ScopeText = scopeText;
            ScopeExcluded = scopeExcluded;
            Milestones = milestones;
            OwnedEquipment = ownedEquipment;
            MayEdit = mayEdit;
            OwnerName = ownerName;
            OwnerPhone = ownerPhone;
            BuiltAreaM2 = builtAreaM2;
            ReceiptRequiredAbove = receiptRequiredAbove;
            ApprovalThreshold = approvalThreshold;
            PeriodAnchor = periodAnchor;
            Gmp = gmp;
            TargetCost = targetCost;
            Region = region;
            FeeRule = feeRule;
            // UpdatedAt is stored as an option so an absent value can be told apart from one
            // explicitly set to null.
            UpdatedAtOption = updatedAt;
        }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets ContractBasis
        /// </summary>
        [JsonPropertyName("contractBasis")]
        public ContractBasis ContractBasis { get; set; }

        /// <summary>
        /// fill-state
        /// </summary>
        [JsonPropertyName("configured")]
        public bool Configured { get; set; }

        /// <summary>
        /// true once shipped/funded
        /// </summary>
        [JsonPropertyName("basisLocked")]
        public bool BasisLocked { get; set; }

        /// <summary>
        /// per-system (exactly 30/40/30) — ALWAYS whole-project | per-area; the UI hides it when one system is left
        /// </summary>
        [JsonPropertyName("areaRules")]
        public List<CpAreaRule> AreaRules { get; set; }

        /// <summary>
        /// Gets or Sets Funding
        /// </summary>
        [JsonPropertyName("funding")]
        public CpFunding Funding { get; set; }

        /// <summary>
        /// Gets or Sets ApprovalMode
        /// </summary>
        [JsonPropertyName("approvalMode")]
        public CpApprovalMode ApprovalMode { get; set; }

        /// <summary>
        /// Gets or Sets Period
        /// </summary>
        [JsonPropertyName("period")]
        public CpPeriod Period { get; set; }

        /// <summary>
        /// Gets or Sets FeeTiming
        /// </summary>
        [JsonPropertyName("feeTiming")]
        public CpFeeTiming FeeTiming { get; set; }

        /// <summary>
        /// default false (the spreadsheet rule) — admin switch with a warning to the owner; whenever a per_production invoice actually draws on the construction stock (a factory draw), the engine auto-nets built_m2 × factory-m² unit into that invoice’s fee base whatever the switch says.
        /// </summary>
        [JsonPropertyName("ownerDirectInBase")]
        public CpOwnerDirectInBase OwnerDirectInBase { get; set; }

        /// <summary>
        /// Required — 0..1; the factor of the actual m² unit the factory would use
        /// </summary>
        [JsonPropertyName("ownerDirectFactor")]
        public double OwnerDirectFactor { get; set; }

        /// <summary>
        /// default priced-and-hybrid; the admin can widen/tighten
        /// </summary>
        [JsonPropertyName("gmpScope")]
        public CpGmpScope GmpScope { get; set; }

        /// <summary>
        /// Gets or Sets OverrunRule
        /// </summary>
        [JsonPropertyName("overrunRule")]
        public CpOverrunRule OverrunRule { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("overrunOwnerShare")]
        public double OverrunOwnerShare { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("savingEngineerShare")]
        public double SavingEngineerShare { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("overrunEngineerShare")]
        public double OverrunEngineerShare { get; set; }

        /// <summary>
        /// default true — a fee can never go negative when costs run below the GMP
        /// </summary>
        [JsonPropertyName("feeFloorZero")]
        public bool FeeFloorZero { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("priceCheckThreshold")]
        public double PriceCheckThreshold { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("reconciliationThreshold")]
        public double ReconciliationThreshold { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("agingDays")]
        public int AgingDays { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("lowFloatThreshold")]
        public string LowFloatThreshold { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("scopeText")]
        public string ScopeText { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("scopeExcluded")]
        public List<string> ScopeExcluded { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("milestones")]
        public List<CpMilestone> Milestones { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [JsonPropertyName("ownedEquipment")]
        public List<CpOwnedEquipment> OwnedEquipment { get; set; }

        /// <summary>
        /// audit ceiling only: owner while shipping–owner_first_approval, admin before — NEVER a send gate
        /// </summary>
        [JsonPropertyName("mayEdit")]
        public bool MayEdit { get; set; }

        /// <summary>
        /// Gets or Sets OwnerName
        /// </summary>
        [JsonPropertyName("ownerName")]
        public string OwnerName { get; set; }

        /// <summary>
        /// Gets or Sets OwnerPhone
        /// </summary>
        [JsonPropertyName("ownerPhone")]
        public string OwnerPhone { get; set; }

        /// <summary>
        /// Gets or Sets BuiltAreaM2
        /// </summary>
        [JsonPropertyName("builtAreaM2")]
        public string BuiltAreaM2 { get; set; }

        /// <summary>
        /// 0 = optional
        /// </summary>
        [JsonPropertyName("receiptRequiredAbove")]
        public string ReceiptRequiredAbove { get; set; }

        /// <summary>
        /// 0 = none
        /// </summary>
        [JsonPropertyName("approvalThreshold")]
        public string ApprovalThreshold { get; set; }

        /// <summary>
        /// Gets or Sets PeriodAnchor
        /// </summary>
        [JsonPropertyName("periodAnchor")]
        public DateOnly? PeriodAnchor { get; set; }

        /// <summary>
        /// null while COST_ESTIMATE_UNLOCKED = none
        /// </summary>
        [JsonPropertyName("gmp")]
        public string Gmp { get; set; }

        /// <summary>
        /// null while COST_ESTIMATE_UNLOCKED = none
        /// </summary>
        [JsonPropertyName("targetCost")]
        public string TargetCost { get; set; }

        /// <summary>
        /// null until 1.5 DAN locks the region; a VALUES ENUM (ChatGPT round 2) — NOT a DocumentType/Stage model: the region is a DAN v3 market-factor vocabulary key, validated against known regions at the price-check pin
        /// </summary>
        [JsonPropertyName("region")]
        public string Region { get; set; }

        /// <summary>
        /// null when FEE_RULE_UNLOCKED&#x3D;false
        /// </summary>
        [JsonPropertyName("feeRule")]
        public CpFeeRule FeeRule { get; set; }

        /// <summary>
        /// Used to track if the property <see cref="UpdatedAt" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> UpdatedAtOption { get; private set; }

        /// <summary>
        /// Lock metadata shown in the UI (ChatGPT round 2)
        /// </summary>
        [JsonPropertyName("updatedAt")]
        public DateTimeOffset? UpdatedAt { get { return this.UpdatedAtOption.Value; } set { this.UpdatedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // ToString appends the list members directly, so for AreaRules, ScopeExcluded,
            // Milestones and OwnedEquipment it prints the list type name rather than their
            // entries.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostPlusContract {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ContractBasis: ").Append(ContractBasis).Append("\n");
            sb.Append("  Configured: ").Append(Configured).Append("\n");
            sb.Append("  BasisLocked: ").Append(BasisLocked).Append("\n");
            sb.Append("  AreaRules: ").Append(AreaRules).Append("\n");
            sb.Append("  Funding: ").Append(Funding).Append("\n");
            sb.Append("  ApprovalMode: ").Append(ApprovalMode).Append("\n");
            sb.Append("  Period: ").Append(Period).Append("\n");
            sb.Append("  FeeTiming: ").Append(FeeTiming).Append("\n");
            sb.Append("  OwnerDirectInBase: ").Append(OwnerDirectInBase).Append("\n");
            sb.Append("  OwnerDirectFactor: ").Append(OwnerDirectFactor).Append("\n");
            sb.Append("  GmpScope: ").Append(GmpScope).Append("\n");
            sb.Append("  OverrunRule: ").Append(OverrunRule).Append("\n");
            sb.Append("  OverrunOwnerShare: ").Append(OverrunOwnerShare).Append("\n");
            sb.Append("  SavingEngineerShare: ").Append(SavingEngineerShare).Append("\n");
            sb.Append("  OverrunEngineerShare: ").Append(OverrunEngineerShare).Append("\n");
            sb.Append("  FeeFloorZero: ").Append(FeeFloorZero).Append("\n");
            sb.Append("  PriceCheckThreshold: ").Append(PriceCheckThreshold).Append("\n");
            sb.Append("  ReconciliationThreshold: ").Append(ReconciliationThreshold).Append("\n");
            sb.Append("  AgingDays: ").Append(AgingDays).Append("\n");
            sb.Append("  LowFloatThreshold: ").Append(LowFloatThreshold).Append("\n");
            sb.Append("  ScopeText: ").Append(ScopeText).Append("\n");
            sb.Append("  ScopeExcluded: ").Append(ScopeExcluded).Append("\n");
            sb.Append("  Milestones: ").Append(Milestones).Append("\n");
            sb.Append("  OwnedEquipment: ").Append(OwnedEquipment).Append("\n");
            sb.Append("  MayEdit: ").Append(MayEdit).Append("\n");
            sb.Append("  OwnerName: ").Append(OwnerName).Append("\n");
            sb.Append("  OwnerPhone: ").Append(OwnerPhone).Append("\n");
            sb.Append("  BuiltAreaM2: ").Append(BuiltAreaM2).Append("\n");
            sb.Append("  ReceiptRequiredAbove: ").Append(ReceiptRequiredAbove).Append("\n");
            sb.Append("  ApprovalThreshold: ").Append(ApprovalThreshold).Append("\n");
            sb.Append("  PeriodAnchor: ").Append(PeriodAnchor).Append("\n");
            sb.Append("  Gmp: ").Append(Gmp).Append("\n");
            sb.Append("  TargetCost: ").Append(TargetCost).Append("\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("  FeeRule: ").Append(FeeRule).Append("\n");
            sb.Append("  UpdatedAt: ").Append(UpdatedAt).Append("\n");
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
            // ProjectId (string) string
            if(this.ProjectId != null && this.ProjectId.Length < 1)
            {
                // The check rejects only an empty string; a null ProjectId passes this rule. Any
                // single character is accepted even though the message says greater than 1.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // OwnerDirectFactor (double) maximum
            if(this.OwnerDirectFactor > 1d)
            {
                // OwnerDirectFactor is a fraction, and both bounds are inclusive, so 0 and 1 are
                // valid and 1.0001 or -0.1 are reported.
                yield return new ValidationResult("Invalid value for OwnerDirectFactor, must be a value less than or equal to 1.", new [] { "OwnerDirectFactor" });
            }

            // OwnerDirectFactor (double) minimum
            if(this.OwnerDirectFactor < 0d)
            {
                yield return new ValidationResult("Invalid value for OwnerDirectFactor, must be a value greater than or equal to 0.", new [] { "OwnerDirectFactor" });
            }

            // OverrunOwnerShare (double) maximum
            if(this.OverrunOwnerShare > 1d)
            {
                // All the share fields are fractions in the closed range 0 to 1; for example 0.25
                // means a quarter of the overrun or saving.
                yield return new ValidationResult("Invalid value for OverrunOwnerShare, must be a value less than or equal to 1.", new [] { "OverrunOwnerShare" });
            }

            // OverrunOwnerShare (double) minimum
            if(this.OverrunOwnerShare < 0d)
            {
                yield return new ValidationResult("Invalid value for OverrunOwnerShare, must be a value greater than or equal to 0.", new [] { "OverrunOwnerShare" });
            }

            // SavingEngineerShare (double) maximum
            if(this.SavingEngineerShare > 1d)
            {
                yield return new ValidationResult("Invalid value for SavingEngineerShare, must be a value less than or equal to 1.", new [] { "SavingEngineerShare" });
            }

            // SavingEngineerShare (double) minimum
            if(this.SavingEngineerShare < 0d)
            {
                yield return new ValidationResult("Invalid value for SavingEngineerShare, must be a value greater than or equal to 0.", new [] { "SavingEngineerShare" });
            }

            // OverrunEngineerShare (double) maximum
            if(this.OverrunEngineerShare > 1d)
            {
                yield return new ValidationResult("Invalid value for OverrunEngineerShare, must be a value less than or equal to 1.", new [] { "OverrunEngineerShare" });
            }

            // OverrunEngineerShare (double) minimum
            if(this.OverrunEngineerShare < 0d)
            {
                yield return new ValidationResult("Invalid value for OverrunEngineerShare, must be a value greater than or equal to 0.", new [] { "OverrunEngineerShare" });
            }

            // PriceCheckThreshold (double) maximum
            if(this.PriceCheckThreshold > 1d)
            {
                // The two thresholds use the same 0 to 1 fraction range, so a 5 percent tolerance
                // is written as 0.05, not 5.
                yield return new ValidationResult("Invalid value for PriceCheckThreshold, must be a value less than or equal to 1.", new [] { "PriceCheckThreshold" });
            }

            // PriceCheckThreshold (double) minimum
            if(this.PriceCheckThreshold < 0d)
            {
                yield return new ValidationResult("Invalid value for PriceCheckThreshold, must be a value greater than or equal to 0.", new [] { "PriceCheckThreshold" });
            }

            // ReconciliationThreshold (double) maximum
            if(this.ReconciliationThreshold > 1d)
            {
                yield return new ValidationResult("Invalid value for ReconciliationThreshold, must be a value less than or equal to 1.", new [] { "ReconciliationThreshold" });
            }

            // ReconciliationThreshold (double) minimum
            if(this.ReconciliationThreshold < 0d)
            {
                yield return new ValidationResult("Invalid value for ReconciliationThreshold, must be a value greater than or equal to 0.", new [] { "ReconciliationThreshold" });
            }

            // AgingDays (int) maximum
            if(this.AgingDays > 60)
            {
                // AgingDays must lie from 1 to 60 inclusive; zero is rejected, so aging can never
                // be switched off with 0.
                yield return new ValidationResult("Invalid value for AgingDays, must be a value less than or equal to 60.", new [] { "AgingDays" });
            }

            // AgingDays (int) minimum
            if(this.AgingDays < 1)
            {
                yield return new ValidationResult("Invalid value for AgingDays, must be a value greater than or equal to 1.", new [] { "AgingDays" });
            }

            // LowFloatThreshold (string) pattern
            if (this.LowFloatThreshold != null)
            {
                // Money-like fields are carried as strings of whole numbers, so "1500" passes
                // while "1500.50", "1,500" or " 1500" fail; a leading minus sign is allowed.
                Regex regexLowFloatThreshold = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexLowFloatThreshold.Match(this.LowFloatThreshold).Success)
                {
                    yield return new ValidationResult("Invalid value for LowFloatThreshold, must match a pattern of " + regexLowFloatThreshold, new [] { "LowFloatThreshold" });
                }
            }

            // ScopeText (string) maxLength
            if(this.ScopeText != null && this.ScopeText.Length > 4000)
            {
                // The limit is inclusive: exactly 4000 characters passes, although the message
                // says less than 4000.
                yield return new ValidationResult("Invalid value for ScopeText, length must be less than 4000.", new [] { "ScopeText" });
            }

            // OwnerName (string) maxLength
            if(this.OwnerName != null && this.OwnerName.Length > 200)
            {
                // An OwnerName of exactly 200 characters passes; only 201 and more are reported.
                yield return new ValidationResult("Invalid value for OwnerName, length must be less than 200.", new [] { "OwnerName" });
            }

            // OwnerPhone (string) maxLength
            if(this.OwnerPhone != null && this.OwnerPhone.Length > 16)
            {
                // The limit counts characters, not digits, so spaces, dashes or a plus sign count
                // toward the 16 allowed.
                yield return new ValidationResult("Invalid value for OwnerPhone, length must be less than 16.", new [] { "OwnerPhone" });
            }

            // BuiltAreaM2 (string) pattern
            if (this.BuiltAreaM2 != null)
            {
                // BuiltAreaM2 is the only numeric string that may carry a fraction, such as
                // "120.5"; a bare dot like "120." or ".5" fails.
                Regex regexBuiltAreaM2 = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (false == regexBuiltAreaM2.Match(this.BuiltAreaM2).Success)
                {
                    yield return new ValidationResult("Invalid value for BuiltAreaM2, must match a pattern of " + regexBuiltAreaM2, new [] { "BuiltAreaM2" });
                }
            }

            // ReceiptRequiredAbove (string) pattern
            if (this.ReceiptRequiredAbove != null)
            {
                // Under the field's own rule, "0" means a receipt is optional; the pattern itself
                // also lets negative values through.
                Regex regexReceiptRequiredAbove = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexReceiptRequiredAbove.Match(this.ReceiptRequiredAbove).Success)
                {
                    yield return new ValidationResult("Invalid value for ReceiptRequiredAbove, must match a pattern of " + regexReceiptRequiredAbove, new [] { "ReceiptRequiredAbove" });
                }
            }

            // ApprovalThreshold (string) pattern
            if (this.ApprovalThreshold != null)
            {
                // Under the field's own rule, "0" means no approval threshold applies; null is
                // never checked here.
                Regex regexApprovalThreshold = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexApprovalThreshold.Match(this.ApprovalThreshold).Success)
                {
                    yield return new ValidationResult("Invalid value for ApprovalThreshold, must match a pattern of " + regexApprovalThreshold, new [] { "ApprovalThreshold" });
                }
            }

            // Gmp (string) pattern
            if (this.Gmp != null)
            {
                // Gmp and TargetCost are left unchecked while null, so an unset estimate passes
                // validation.
                Regex regexGmp = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexGmp.Match(this.Gmp).Success)
                {
                    yield return new ValidationResult("Invalid value for Gmp, must match a pattern of " + regexGmp, new [] { "Gmp" });
                }
            }

            // TargetCost (string) pattern
            if (this.TargetCost != null)
            {
                Regex regexTargetCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexTargetCost.Match(this.TargetCost).Success)
                {
                    yield return new ValidationResult("Invalid value for TargetCost, must match a pattern of " + regexTargetCost, new [] { "TargetCost" });
                }
            }

            // Region (string) maxLength
            if(this.Region != null && this.Region.Length > 60)
            {
                // Region may be exactly 60 characters; only longer values are reported, and its
                // content is not checked here.
                yield return new ValidationResult("Invalid value for Region, length must be less than 60.", new [] { "Region" });
            }

            // Each rule yields its own result, so a single object can report several errors at
            // once, including both a length and a pattern problem on different fields.
            yield break;
        }
    }

}
