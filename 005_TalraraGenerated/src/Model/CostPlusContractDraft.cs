using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Optional caller-supplied full policy block for a Cost-Plus (GMP) contract. Orthogonal to rolesNuanced — independently optional. Advisory, not an enforced state
    /// </summary>
    public class CostPlusContractDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostPlusContractDraft" /> class.
        /// </summary>
        /// <param name="contractBasis">Which prime-compensation basis applies (default lump_sum).</param>
        /// <param name="ownerName">Counterparty name this draft is prepared for (hidden legal prefill basis). Partial name and bilingual variants accepted — first use requires the user&#39;s confirmation.</param>
        /// <param name="ownerPhone">Counterparty mobile number (hidden legal prefill basis). Accepted in any stored/spoken format; converted to the canonical +966 E.164 form at draft time.</param>
        /// <param name="builtAreaM2">General-case fee base (decimal-string money channel). Firm-2 rule: one building = the whole built area. Required for calculate in the general case. Taken whole from the user — never split or corrected by the app.</param>
        /// <param name="areaRules">Firm-2 gating overlay: triggers (default/always/when) + mandatory-drawings rule. The built area itself is the feeBaseM2 field (no parallel channel).</param>
        /// <param name="funding">Cost funding scheme (default gmaxBased).</param>
        /// <param name="receiptRequiredAbove">&gt; this amount (SAR) a client receipt confirmation is required before payment — not recorded (default \&quot;0\&quot; = all).</param>
        /// <param name="approvalMode">Who approves a material excess (default both).</param>
        /// <param name="approvalThreshold">An excess amount above which approval is required (decimal-string;  default \&quot;0\&quot; = any excess). Excess &lt; this → auto-approved, NOT awaiting.</param>
        /// <param name="period">Monthly vs single billing period.</param>
        /// <param name="periodAnchor">First billing period anchor (ISO date).</param>
        /// <param name="feeTiming">When the profit fee is paid: upfront at contract start, at the MoP completion milestone, or spread per period (default atMoP).</param>
        /// <param name="ownerDirectInBase">Do owner-direct lines count toward the GMP base?</param>
        /// <param name="ownerDirectFactor">0.5 ≙ neutral credit mode; 1 = count in; 0 = exclude (default 1). Range: 0 - 1.</param>
        /// <param name="gmp">Guaranteed maximum price; 0 = uncapped target-cost-share (default \&quot;0\&quot;). Pattern: ^-?\\d{1,15}$.</param>
        /// <param name="gmpScope">Cost items the GMP covers (default &lt;mark&gt;CHECK&lt;/mark&gt;).</param>
        /// <param name="overrunRule">How a cost overrun is split (default overrunOwnerSharesPlusFee).</param>
        /// <param name="overrunOwnerShare">Owner share of the overrun (default 0.5). Range: 0 - 1.</param>
        /// <param name="targetCost">Negotiated seed (decimal-string money channel). Pattern: ^-?\\d{1,15}$.</param>
        /// <param name="savingEngineerShare">A4: saving-below-target split (default 0.5). Range: 0 - 1.</param>
        /// <param name="overrunEngineerShare">A5: overrun-fee basis (default 0.4). Range: 0 - 1.</param>
        /// <param name="feeFloorZero">A6: fee floor zero for the fee formula (default true).</param>
        /// <param name="priceCheckThreshold">B3: price anomaly threshold (default 0.2). Range: 0 - 1.</param>
        /// <param name="reconciliationThreshold">B5: reconciliation thresholds (default 0.01). Range: 0 - 1.</param>
        /// <param name="agingDays">B6: debt aging buckets (default 14). Range: 1 - 60.</param>
        /// <param name="lowFloatThreshold">B2: low float threshold (decimal-string, default \&quot;200000\&quot;; firm-15 client-set, any threshold). Pattern: ^-?\\d{1,15}$.</param>
        /// <param name="region">Decree layer A A1 — scope &amp; legal anchors: region key.</param>
        /// <param name="scopeText">Verbatim Annex-1 scope string (when caller has it). Additive — empty/absent itemizes; roleLine applicability unchanged.</param>
        /// <param name="scopeExcluded">Verbatim; rendered wherever the scope appears.</param>
        /// <param name="feeRule">Resolves the fee context (feeBaseM2 / areaRules / etc). Gated together with areaRules.</param>
        /// <param name="milestones">Downstream milestone rendering only; no Cost-Plus calc key added. JSON-string field.</param>
        /// <param name="ownedEquipment">Equipment &amp; machinery plant of the same Rule-C class — در: c.5 DQ.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public CostPlusContractDraft(Talrara.Generated.Client.Option<ContractBasis?> contractBasis = default, Talrara.Generated.Client.Option<string> ownerName = default, Talrara.Generated.Client.Option<string> ownerPhone = default, Talrara.Generated.Client.Option<string> builtAreaM2 = default, Talrara.Generated.Client.Option<List<CpAreaRule>> areaRules = default, Talrara.Generated.Client.Option<CpFunding?> funding = default, Talrara.Generated.Client.Option<string> receiptRequiredAbove = default, Talrara.Generated.Client.Option<CpApprovalMode?> approvalMode = default, Talrara.Generated.Client.Option<string> approvalThreshold = default, Talrara.Generated.Client.Option<CpPeriod?> period = default, Talrara.Generated.Client.Option<DateOnly?> periodAnchor = default, Talrara.Generated.Client.Option<CpFeeTiming?> feeTiming = default, Talrara.Generated.Client.Option<CpOwnerDirectInBase?> ownerDirectInBase = default, Talrara.Generated.Client.Option<double?> ownerDirectFactor = default, Talrara.Generated.Client.Option<string> gmp = default, Talrara.Generated.Client.Option<CpGmpScope?> gmpScope = default, Talrara.Generated.Client.Option<CpOverrunRule?> overrunRule = default, Talrara.Generated.Client.Option<double?> overrunOwnerShare = default, Talrara.Generated.Client.Option<string> targetCost = default, Talrara.Generated.Client.Option<double?> savingEngineerShare = default, Talrara.Generated.Client.Option<double?> overrunEngineerShare = default, Talrara.Generated.Client.Option<bool?> feeFloorZero = default, Talrara.Generated.Client.Option<double?> priceCheckThreshold = default, Talrara.Generated.Client.Option<double?> reconciliationThreshold = default, Talrara.Generated.Client.Option<int?> agingDays = default, Talrara.Generated.Client.Option<string> lowFloatThreshold = default, Talrara.Generated.Client.Option<string> region = default, Talrara.Generated.Client.Option<string> scopeText = default, Talrara.Generated.Client.Option<List<string>> scopeExcluded = default, Talrara.Generated.Client.Option<CpFeeRuleDraft> feeRule = default, Talrara.Generated.Client.Option<List<CpMilestoneDraft>> milestones = default, Talrara.Generated.Client.Option<List<CpOwnedEquipment>> ownedEquipment = default)
        {
            // The constructor stores each Option exactly as given. A parameter left at default
            // keeps its Option at default, which lets an absent field be told apart from one that
            // is present but null.
            this.ContractBasisOption = contractBasis;
            this.OwnerNameOption = ownerName;
            this.OwnerPhoneOption = ownerPhone;
            this.BuiltAreaM2Option = builtAreaM2;
            this.AreaRulesOption = areaRules;
            this.FundingOption = funding;
            this.ReceiptRequiredAboveOption = receiptRequiredAbove;
            this.ApprovalModeOption = approvalMode;
            this.ApprovalThresholdOption = approvalThreshold;
            this.PeriodOption = period;
            this.PeriodAnchorOption = periodAnchor;
            this.FeeTimingOption = feeTiming;
            this.OwnerDirectInBaseOption = ownerDirectInBase;
            this.OwnerDirectFactorOption = ownerDirectFactor;
            this.GmpOption = gmp;
            this.GmpScopeOption = gmpScope;
            this.OverrunRuleOption = overrunRule;
            this.OverrunOwnerShareOption = overrunOwnerShare;
            this.TargetCostOption = targetCost;
            this.SavingEngineerShareOption = savingEngineerShare;
            this.OverrunEngineerShareOption = overrunEngineerShare;
            this.FeeFloorZeroOption = feeFloorZero;
            this.PriceCheckThresholdOption = priceCheckThreshold;
            this.ReconciliationThresholdOption = reconciliationThreshold;
            this.AgingDaysOption = agingDays;
            this.LowFloatThresholdOption = lowFloatThreshold;
            this.RegionOption = region;
            this.ScopeTextOption = scopeText;
            this.ScopeExcludedOption = scopeExcluded;
            this.FeeRuleOption = feeRule;
            this.MilestonesOption = milestones;
            this.OwnedEquipmentOption = ownedEquipment;
        }

        /// <summary>
        /// Which prime-compensation basis applies (default lump_sum)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<ContractBasis?> ContractBasisOption { get; private set; }

        /// <summary>
        /// Which prime-compensation basis applies (default lump_sum)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("contractBasis")]
        public ContractBasis? ContractBasis 
        { 
            get
            {
                // The getter returns the wrapped value whether or not it was set, so the returned
                // value alone cannot tell an unset field from a null one; check the Option for
                // that.
                return this.ContractBasisOption.Value;
            }
            set
            {
                // Assigning through the property always replaces the Option with a new one built
                // from the value, including when that value is null.
                this.ContractBasisOption = new Talrara.Generated.Client.Option<ContractBasis?>(value);
            }
        }

        /// <summary>
        /// Cost funding scheme (default gmaxBased)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpFunding?> FundingOption { get; private set; }

        /// <summary>
        /// Cost funding scheme (default gmaxBased)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("funding")]
        public CpFunding? Funding 
        { 
            get
            {
                return this.FundingOption.Value;
            }
            set
            {
                this.FundingOption = new Talrara.Generated.Client.Option<CpFunding?>(value);
            }
        }

        /// <summary>
        /// Who approves a material excess (default both)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpApprovalMode?> ApprovalModeOption { get; private set; }

        /// <summary>
        /// Who approves a material excess (default both)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("approvalMode")]
        public CpApprovalMode? ApprovalMode 
        { 
            get
            {
                return this.ApprovalModeOption.Value;
            }
            set
            {
                this.ApprovalModeOption = new Talrara.Generated.Client.Option<CpApprovalMode?>(value);
            }
        }

        /// <summary>
        /// Monthly vs single billing period
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpPeriod?> PeriodOption { get; private set; }

        /// <summary>
        /// Monthly vs single billing period
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("period")]
        public CpPeriod? Period 
        { 
            get
            {
                return this.PeriodOption.Value;
            }
            set
            {
                this.PeriodOption = new Talrara.Generated.Client.Option<CpPeriod?>(value);
            }
        }

        /// <summary>
        /// When the profit fee is paid: upfront at contract start, at the MoP completion milestone, or spread per period (default atMoP)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpFeeTiming?> FeeTimingOption { get; private set; }

        /// <summary>
        /// When the profit fee is paid: upfront at contract start, at the MoP completion milestone, or spread per period (default atMoP)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("feeTiming")]
        public CpFeeTiming? FeeTiming 
        { 
            get
            {
                return this.FeeTimingOption.Value;
            }
            set
            {
                this.FeeTimingOption = new Talrara.Generated.Client.Option<CpFeeTiming?>(value);
            }
        }

        /// <summary>
        /// Do owner-direct lines count toward the GMP base?
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpOwnerDirectInBase?> OwnerDirectInBaseOption { get; private set; }

        /// <summary>
        /// Do owner-direct lines count toward the GMP base?
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ownerDirectInBase")]
        public CpOwnerDirectInBase? OwnerDirectInBase 
        { 
            get
            {
                return this.OwnerDirectInBaseOption.Value;
            }
            set
            {
                this.OwnerDirectInBaseOption = new Talrara.Generated.Client.Option<CpOwnerDirectInBase?>(value);
            }
        }

        /// <summary>
        /// Cost items the GMP covers (default &lt;mark&gt;CHECK&lt;/mark&gt;)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpGmpScope?> GmpScopeOption { get; private set; }

        /// <summary>
        /// Cost items the GMP covers (default &lt;mark&gt;CHECK&lt;/mark&gt;)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("gmpScope")]
        public CpGmpScope? GmpScope 
        { 
            get
            {
                return this.GmpScopeOption.Value;
            }
            set
            {
                this.GmpScopeOption = new Talrara.Generated.Client.Option<CpGmpScope?>(value);
            }
        }

        /// <summary>
        /// How a cost overrun is split (default overrunOwnerSharesPlusFee)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpOverrunRule?> OverrunRuleOption { get; private set; }

        /// <summary>
        /// How a cost overrun is split (default overrunOwnerSharesPlusFee)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("overrunRule")]
        public CpOverrunRule? OverrunRule 
        { 
            get
            {
                return this.OverrunRuleOption.Value;
            }
            set
            {
                this.OverrunRuleOption = new Talrara.Generated.Client.Option<CpOverrunRule?>(value);
            }
        }

        /// <summary>
        /// Counterparty name this draft is prepared for (hidden legal prefill basis). Partial name and bilingual variants accepted — first use requires the user&#39;s confirmation
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> OwnerNameOption { get; private set; }

        /// <summary>
        /// Counterparty name this draft is prepared for (hidden legal prefill basis). Partial name and bilingual variants accepted — first use requires the user&#39;s confirmation
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ownerName")]
        public string OwnerName 
        { 
            get
            {
                // Holds up to 200 characters (see Validate); no trimming or normalising happens in
                // this class.
                return this.OwnerNameOption.Value;
            }
            set
            {
                this.OwnerNameOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// Counterparty mobile number (hidden legal prefill basis). Accepted in any stored/spoken format; converted to the canonical +966 E.164 form at draft time
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> OwnerPhoneOption { get; private set; }

        /// <summary>
        /// Counterparty mobile number (hidden legal prefill basis). Accepted in any stored/spoken format; converted to the canonical +966 E.164 form at draft time
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ownerPhone")]
        public string OwnerPhone 
        { 
            get
            {
                // Holds up to 24 characters as entered; this class applies no phone-format check.
                return this.OwnerPhoneOption.Value;
            }
            set
            {
                this.OwnerPhoneOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// General-case fee base (decimal-string money channel). Firm-2 rule: one building = the whole built area. Required for calculate in the general case. Taken whole from the user — never split or corrected by the app.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> BuiltAreaM2Option { get; private set; }

        /// <summary>
        /// General-case fee base (decimal-string money channel). Firm-2 rule: one building = the whole built area. Required for calculate in the general case. Taken whole from the user — never split or corrected by the app.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("builtAreaM2")]
        public string BuiltAreaM2 
        { 
            get
            {
                // Kept as a string so the decimal text reaches the consumer unchanged; the format
                // rule is in Validate.
                return this.BuiltAreaM2Option.Value;
            }
            set
            {
                this.BuiltAreaM2Option = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// Firm-2 gating overlay: triggers (default/always/when) + mandatory-drawings rule. The built area itself is the feeBaseM2 field (no parallel channel)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<List<CpAreaRule>> AreaRulesOption { get; private set; }

        /// <summary>
        /// Firm-2 gating overlay: triggers (default/always/when) + mandatory-drawings rule. The built area itself is the feeBaseM2 field (no parallel channel)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("areaRules")]
        public List<CpAreaRule> AreaRules 
        { 
            get
            {
                // The list is returned by reference, so changes made through it alter this draft
                // without going through the setter.
                return this.AreaRulesOption.Value;
            }
            set
            {
                this.AreaRulesOption = new Talrara.Generated.Client.Option<List<CpAreaRule>>(value);
            }
        }

        /// <summary>
        /// &gt; this amount (SAR) a client receipt confirmation is required before payment — not recorded (default \&quot;0\&quot; = all)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> ReceiptRequiredAboveOption { get; private set; }

        /// <summary>
        /// &gt; this amount (SAR) a client receipt confirmation is required before payment — not recorded (default \&quot;0\&quot; = all)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("receiptRequiredAbove")]
        public string ReceiptRequiredAbove 
        { 
            get
            {
                return this.ReceiptRequiredAboveOption.Value;
            }
            set
            {
                this.ReceiptRequiredAboveOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// An excess amount above which approval is required (decimal-string;  default \&quot;0\&quot; = any excess). Excess &lt; this → auto-approved, NOT awaiting
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> ApprovalThresholdOption { get; private set; }

        /// <summary>
        /// An excess amount above which approval is required (decimal-string;  default \&quot;0\&quot; = any excess). Excess &lt; this → auto-approved, NOT awaiting
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("approvalThreshold")]
        public string ApprovalThreshold 
        { 
            get
            {
                return this.ApprovalThresholdOption.Value;
            }
            set
            {
                this.ApprovalThresholdOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// First billing period anchor (ISO date)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<DateOnly?> PeriodAnchorOption { get; private set; }

        /// <summary>
        /// First billing period anchor (ISO date)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("periodAnchor")]
        public DateOnly? PeriodAnchor 
        { 
            get
            {
                // A date-only value, so no time of day or time zone is held.
                return this.PeriodAnchorOption.Value;
            }
            set
            {
                this.PeriodAnchorOption = new Talrara.Generated.Client.Option<DateOnly?>(value);
            }
        }

        /// <summary>
        /// 0.5 ≙ neutral credit mode; 1 = count in; 0 = exclude (default 1)
        /// </summary>
        /// <value>0.5 ≙ neutral credit mode; 1 = count in; 0 = exclude (default 1)</value>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<double?> OwnerDirectFactorOption { get; private set; }

        ///<summary>
        /// 0.5 ≙ neutral credit mode; 1 = count in; 0 = exclude (default 1)
        /// </summary>
        /// <value>0.5 ≙ neutral credit mode; 1 = count in; 0 = exclude (default 1)</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("ownerDirectFactor")]
        public double? OwnerDirectFactor 
        { 
            get
            {
                // Range 0 to 1 is enforced only in Validate; the setter accepts any double.
                return this.OwnerDirectFactorOption.Value;
            }
            set
            {
                this.OwnerDirectFactorOption = new Talrara.Generated.Client.Option<double?>(value);
            }
        }

        /// <summary>
        /// Guaranteed maximum price; 0 = uncapped target-cost-share (default \&quot;0\&quot;). Pattern: ^-?\\d{1,15}$
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> GmpOption { get; private set; }

        /// <summary>
        /// Guaranteed maximum price; 0 = uncapped target-cost-share (default \&quot;0\&quot;). Pattern: ^-?\\d{1,15}$
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("gmp")]
        public string Gmp 
        { 
            get
            {
                // A string, so it keeps up to 15 digits exactly, without any double rounding.
                return this.GmpOption.Value;
            }
            set
            {
                this.GmpOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// Owner share of the overrun (default 0.5)
        /// </summary>
        /// <value>Owner share of the overrun (default 0.5)</value>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<double?> OverrunOwnerShareOption { get; private set; }

        ///<summary>
        /// Owner share of the overrun (default 0.5)
        /// </summary>
        /// <value>Owner share of the overrun (default 0.5)</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("overrunOwnerShare")]
        public double? OverrunOwnerShare 
        { 
            get
            {
                return this.OverrunOwnerShareOption.Value;
            }
            set
            {
                this.OverrunOwnerShareOption = new Talrara.Generated.Client.Option<double?>(value);
            }
        }

        /// <summary>
        /// Negotiated seed (decimal-string money channel). Pattern: ^-?\\d{1,15}$
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> TargetCostOption { get; private set; }

        /// <summary>
        /// Negotiated seed (decimal-string money channel). Pattern: ^-?\\d{1,15}$
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("targetCost")]
        public string TargetCost 
        { 
            get
            {
                return this.TargetCostOption.Value;
            }
            set
            {
                this.TargetCostOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// A4: saving-below-target split (default 0.5)
        /// </summary>
        /// <value>A4: saving-below-target split (default 0.5)</value>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<double?> SavingEngineerShareOption { get; private set; }

        ///<summary>
        /// A4: saving-below-target split (default 0.5)
        /// </summary>
        /// <value>A4: saving-below-target split (default 0.5)</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("savingEngineerShare")]
        public double? SavingEngineerShare 
        { 
            get
            {
                return this.SavingEngineerShareOption.Value;
            }
            set
            {
                this.SavingEngineerShareOption = new Talrara.Generated.Client.Option<double?>(value);
            }
        }

        /// <summary>
        /// A5: overrun-fee basis (default 0.4)
        /// </summary>
        /// <value>A5: overrun-fee basis (default 0.4)</value>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<double?> OverrunEngineerShareOption { get; private set; }

        ///<summary>
        /// A5: overrun-fee basis (default 0.4)
        /// </summary>
        /// <value>A5: overrun-fee basis (default 0.4)</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("overrunEngineerShare")]
        public double? OverrunEngineerShare 
        { 
            get
            {
                return this.OverrunEngineerShareOption.Value;
            }
            set
            {
                this.OverrunEngineerShareOption = new Talrara.Generated.Client.Option<double?>(value);
            }
        }

        /// <summary>
        /// A6: fee floor zero for the fee formula (default true)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<bool?> FeeFloorZeroOption { get; private set; }

        /// <summary>
        /// A6: fee floor zero for the fee formula (default true)
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("feeFloorZero")]
        public bool? FeeFloorZero 
        { 
            get
            {
                return this.FeeFloorZeroOption.Value;
            }
            set
            {
                this.FeeFloorZeroOption = new Talrara.Generated.Client.Option<bool?>(value);
            }
        }

        /// <summary>
        /// B3: price anomaly threshold (default 0.2)
        /// </summary>
        /// <value>B3: price anomaly threshold (default 0.2)</value>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<double?> PriceCheckThresholdOption { get; private set; }

        ///<summary>
        /// B3: price anomaly threshold (default 0.2)
        /// </summary>
        /// <value>B3: price anomaly threshold (default 0.2)</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("priceCheckThreshold")]
        public double? PriceCheckThreshold 
        { 
            get
            {
                return this.PriceCheckThresholdOption.Value;
            }
            set
            {
                this.PriceCheckThresholdOption = new Talrara.Generated.Client.Option<double?>(value);
            }
        }

        /// <summary>
        /// B5: reconciliation thresholds (default 0.01)
        /// </summary>
        /// <value>B5: reconciliation thresholds (default 0.01)</value>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<double?> ReconciliationThresholdOption { get; private set; }

        ///<summary>
        /// B5: reconciliation thresholds (default 0.01)
        /// </summary>
        /// <value>B5: reconciliation thresholds (default 0.01)</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("reconciliationThreshold")]
        public double? ReconciliationThreshold 
        { 
            get
            {
                return this.ReconciliationThresholdOption.Value;
            }
            set
            {
                this.ReconciliationThresholdOption = new Talrara.Generated.Client.Option<double?>(value);
            }
        }

        /// <summary>
        /// B6: debt aging buckets (default 14)
        /// </summary>
        /// <value>B6: debt aging buckets (default 14)</value>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<int?> AgingDaysOption { get; private set; }

        ///<summary>
        /// B6: debt aging buckets (default 14)
        /// </summary>
        /// <value>B6: debt aging buckets (default 14)</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("agingDays")]
        public int? AgingDays 
        { 
            get
            {
                // Range 1 to 60 is enforced only in Validate; the setter accepts any int.
                return this.AgingDaysOption.Value;
            }
            set
            {
                this.AgingDaysOption = new Talrara.Generated.Client.Option<int?>(value);
            }
        }

        /// <summary>
        /// B2: low float threshold (decimal-string, default \&quot;200000\&quot;; firm-15 client-set, any threshold). Pattern: ^-?\\d{1,15}$
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> LowFloatThresholdOption { get; private set; }

        /// <summary>
        /// B2: low float threshold (decimal-string, default \&quot;200000\&quot;; firm-15 client-set, any threshold). Pattern: ^-?\\d{1,15}$
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("lowFloatThreshold")]
        public string LowFloatThreshold 
        { 
            get
            {
                return this.LowFloatThresholdOption.Value;
            }
            set
            {
                this.LowFloatThresholdOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// Decree layer A A1 — scope &amp; legal anchors: region key
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> RegionOption { get; private set; }

        /// <summary>
        /// Decree layer A A1 — scope &amp; legal anchors: region key
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("region")]
        public string Region 
        { 
            get
            {
                return this.RegionOption.Value;
            }
            set
            {
                this.RegionOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// Verbatim Annex-1 scope string (when caller has it). Additive — empty/absent itemizes; roleLine applicability unchanged
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> ScopeTextOption { get; private set; }

        /// <summary>
        /// Verbatim Annex-1 scope string (when caller has it). Additive — empty/absent itemizes; roleLine applicability unchanged
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("scopeText")]
        public string ScopeText 
        { 
            get
            {
                return this.ScopeTextOption.Value;
            }
            set
            {
                this.ScopeTextOption = new Talrara.Generated.Client.Option<string>(value);
            }
        }

        /// <summary>
        /// Verbatim; rendered wherever the scope appears
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<List<string>> ScopeExcludedOption { get; private set; }

        /// <summary>
        /// Verbatim; rendered wherever the scope appears
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("scopeExcluded")]
        public List<string> ScopeExcluded 
        { 
            get
            {
                // Items are not checked for length or null anywhere in this class.
                return this.ScopeExcludedOption.Value;
            }
            set
            {
                this.ScopeExcludedOption = new Talrara.Generated.Client.Option<List<string>>(value);
            }
        }

        /// <summary>
        /// Resolves the fee context (feeBaseM2 / areaRules / etc). Gated together with areaRules
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<CpFeeRuleDraft> FeeRuleOption { get; private set; }

        /// <summary>
        /// Resolves the fee context (feeBaseM2 / areaRules / etc). Gated together with areaRules
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("feeRule")]
        public CpFeeRuleDraft FeeRule 
        { 
            get
            {
                // The nested draft is not validated by this class's Validate.
                return this.FeeRuleOption.Value;
            }
            set
            {
                this.FeeRuleOption = new Talrara.Generated.Client.Option<CpFeeRuleDraft>(value);
            }
        }

        /// <summary>
        /// Downstream milestone rendering only; no Cost-Plus calc key added. JSON-string field
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<List<CpMilestoneDraft>> MilestonesOption { get; private set; }

        /// <summary>
        /// Downstream milestone rendering only; no Cost-Plus calc key added. JSON-string field
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("milestones")]
        public List<CpMilestoneDraft> Milestones 
        { 
            get
            {
                // The nested milestone drafts are not validated by this class's Validate.
                return this.MilestonesOption.Value;
            }
            set
            {
                this.MilestonesOption = new Talrara.Generated.Client.Option<List<CpMilestoneDraft>>(value);
            }
        }

        /// <summary>
        /// Equipment &amp; machinery plant of the same Rule-C class — در: c.5 DQ
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<List<CpOwnedEquipment>> OwnedEquipmentOption { get; private set; }

        /// <summary>
        /// Equipment &amp; machinery plant of the same Rule-C class — در: c.5 DQ
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ownedEquipment")]
        public List<CpOwnedEquipment> OwnedEquipment 
        { 
            get
            {
                // The nested equipment entries are not validated by this class's Validate.
                return this.OwnedEquipmentOption.Value;
            }
            set
            {
                this.OwnedEquipmentOption = new Talrara.Generated.Client.Option<List<CpOwnedEquipment>>(value);
            }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists every property in declaration order, including unset ones, so two drafts that
            // differ only in set-versus-unset print the same.
            var sb = new global::System.Text.StringBuilder();
            sb.Append("class CostPlusContractDraft {\n");
            sb.Append("  ContractBasis: ").Append(this.ContractBasis).Append("\n");
            // The output carries the owner's name and phone as entered.
            sb.Append("  OwnerName: ").Append(this.OwnerName).Append("\n");
            sb.Append("  OwnerPhone: ").Append(this.OwnerPhone).Append("\n");
            sb.Append("  BuiltAreaM2: ").Append(this.BuiltAreaM2).Append("\n");
            // Lists and nested drafts go through Append(object), which prints their ToString();
            // for List<T> that is the type name, not the items.
            sb.Append("  AreaRules: ").Append(this.AreaRules).Append("\n");
            sb.Append("  Funding: ").Append(this.Funding).Append("\n");
            sb.Append("  ReceiptRequiredAbove: ").Append(this.ReceiptRequiredAbove).Append("\n");
            sb.Append("  ApprovalMode: ").Append(this.ApprovalMode).Append("\n");
            // Null nullable values append nothing, so an unset or null field prints as an empty
            // label.
            sb.Append("  ApprovalThreshold: ").Append(this.ApprovalThreshold).Append("\n");
            sb.Append("  Period: ").Append(this.Period).Append("\n");
            sb.Append("  PeriodAnchor: ").Append(this.PeriodAnchor).Append("\n");
            sb.Append("  FeeTiming: ").Append(this.FeeTiming).Append("\n");
            sb.Append("  OwnerDirectInBase: ").Append(this.OwnerDirectInBase).Append("\n");
            sb.Append("  OwnerDirectFactor: ").Append(this.OwnerDirectFactor).Append("\n");
            sb.Append("  Gmp: ").Append(this.Gmp).Append("\n");
            sb.Append("  GmpScope: ").Append(this.GmpScope).Append("\n");
            sb.Append("  OverrunRule: ").Append(this.OverrunRule).Append("\n");
            sb.Append("  OverrunOwnerShare: ").Append(this.OverrunOwnerShare).Append("\n");
            sb.Append("  TargetCost: ").Append(this.TargetCost).Append("\n");
            sb.Append("  SavingEngineerShare: ").Append(this.SavingEngineerShare).Append("\n");
            sb.Append("  OverrunEngineerShare: ").Append(this.OverrunEngineerShare).Append("\n");
            sb.Append("  FeeFloorZero: ").Append(this.FeeFloorZero).Append("\n");
            sb.Append("  PriceCheckThreshold: ").Append(this.PriceCheckThreshold).Append("\n");
            sb.Append("  ReconciliationThreshold: ").Append(this.ReconciliationThreshold).Append("\n");
            sb.Append("  AgingDays: ").Append(this.AgingDays).Append("\n");
            sb.Append("  LowFloatThreshold: ").Append(this.LowFloatThreshold).Append("\n");
            sb.Append("  Region: ").Append(this.Region).Append("\n");
            sb.Append("  ScopeText: ").Append(this.ScopeText).Append("\n");
            sb.Append("  ScopeExcluded: ").Append(this.ScopeExcluded).Append("\n");
            sb.Append("  FeeRule: ").Append(this.FeeRule).Append("\n");
            sb.Append("  Milestones: ").Append(this.Milestones).Append("\n");
            sb.Append("  OwnedEquipment: ").Append(this.OwnedEquipment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Validate is an iterator, so each check runs only as the caller enumerates, and every
            // failing rule yields its own result rather than stopping at the first.
            if (this.OwnerName != null && this.OwnerName.Length > 200)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OwnerName, length must be less than 200.", new [] { "OwnerName" });
            }

            if (this.OwnerPhone != null && this.OwnerPhone.Length > 24)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OwnerPhone, length must be less than 24.", new [] { "OwnerPhone" });
            }

            // Text and pattern checks skip null, so an unset or null amount raises no error here;
            // an empty string passes the length check but fails the pattern, which needs at least
            // one digit.
            if (this.BuiltAreaM2 != null && this.BuiltAreaM2.Length > 16)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for BuiltAreaM2, length must be less than 16.", new [] { "BuiltAreaM2" });
            }

            // Pattern for BuiltAreaM2
            {
                // Up to 12 integer digits with an optional 1 to 3 digit fraction and no sign. The
                // longest match is 12 + 1 + 3 = 16 characters, so any matching value also passes
                // the length check above. "1250.75" passes; "1250.", ".5" and "-10" fail; leading
                // zeros such as "0012" pass. \d here also matches non-ASCII decimal digits, as the
                // option set includes no ASCII-only flag.
                global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(@"^\d{1,12}(\.\d{1,3})?$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // A string longer than 16 characters fails both this pattern and the length check,
                // so it yields two results for the same member.
                if (this.BuiltAreaM2Option.Value != null && !regex.Match(this.BuiltAreaM2Option.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for BuiltAreaM2, must match a pattern of " + regex, new [] { "BuiltAreaM2" });
                }
            }

            // With the optional minus sign and at most 15 digits, the longest match is 16
            // characters, the same limit as this length check.
            if (this.ReceiptRequiredAbove != null && this.ReceiptRequiredAbove.Length > 16)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ReceiptRequiredAbove, length must be less than 16.", new [] { "ReceiptRequiredAbove" });
            }

            // Pattern for ReceiptRequiredAbove
            {
                // A whole number of up to 15 digits with an optional leading minus; "200000" and
                // "-5" pass, while "1,000", "1 000", "10.5" and "+5" fail. The length check above
                // never rejects a matching value.
                global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(@"^-?\d{1,15}$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.ReceiptRequiredAboveOption.Value != null && !regex.Match(this.ReceiptRequiredAboveOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ReceiptRequiredAbove, must match a pattern of " + regex, new [] { "ReceiptRequiredAbove" });
                }
            }

            if (this.ApprovalThreshold != null && this.ApprovalThreshold.Length > 16)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ApprovalThreshold, length must be less than 16.", new [] { "ApprovalThreshold" });
            }

            // Pattern for ApprovalThreshold
            {
                // Same whole-number rule as ReceiptRequiredAbove, so the threshold can never carry
                // a fraction.
                global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(@"^-?\d{1,15}$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.ApprovalThresholdOption.Value != null && !regex.Match(this.ApprovalThresholdOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ApprovalThreshold, must match a pattern of " + regex, new [] { "ApprovalThreshold" });
                }
            }

            // Range checks run only when the Option reports IsSet, so a field left out of the
            // payload is never range-checked.
            if (this.OwnerDirectFactorOption.IsSet && this.OwnerDirectFactor > 1)
            {
                // Both bounds are inclusive, so 0 and 1 are accepted; 1.0000001 is rejected.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OwnerDirectFactor, must be a value less than or equal to 1.", new [] { "OwnerDirectFactor" });
            }

            // The lower bound is a separate check, so a value can fail only one of the two, never
            // both.
            if (this.OwnerDirectFactorOption.IsSet && this.OwnerDirectFactor < 0)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OwnerDirectFactor, must be a value greater than or equal to 0.", new [] { "OwnerDirectFactor" });
            }

            if (this.Gmp != null && this.Gmp.Length > 16)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Gmp, length must be less than 16.", new [] { "Gmp" });
            }

            // Pattern for Gmp
            {
                // Gmp shares the 15-digit whole-number rule, so a negative value such as "-1"
                // passes this check.
                global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(@"^-?\d{1,15}$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.GmpOption.Value != null && !regex.Match(this.GmpOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Gmp, must match a pattern of " + regex, new [] { "Gmp" });
                }
            }

            // Inclusive 0 to 1; 0.5 splits an overrun equally.
            if (this.OverrunOwnerShareOption.IsSet && this.OverrunOwnerShare > 1)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OverrunOwnerShare, must be a value less than or equal to 1.", new [] { "OverrunOwnerShare" });
            }

            if (this.OverrunOwnerShareOption.IsSet && this.OverrunOwnerShare < 0)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OverrunOwnerShare, must be a value greater than or equal to 0.", new [] { "OverrunOwnerShare" });
            }

            if (this.TargetCost != null && this.TargetCost.Length > 16)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TargetCost, length must be less than 16.", new [] { "TargetCost" });
            }

            // Pattern for TargetCost
            {
                // The target cost follows the same whole-number rule as Gmp and shares its
                // 16-character limit.
                global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(@"^-?\d{1,15}$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.TargetCostOption.Value != null && !regex.Match(this.TargetCostOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TargetCost, must match a pattern of " + regex, new [] { "TargetCost" });
                }
            }

            // Inclusive 0 to 1; a set null or NaN passes for the reasons given at
            // OwnerDirectFactor.
            if (this.SavingEngineerShareOption.IsSet && this.SavingEngineerShare > 1)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SavingEngineerShare, must be a value less than or equal to 1.", new [] { "SavingEngineerShare" });
            }

            if (this.SavingEngineerShareOption.IsSet && this.SavingEngineerShare < 0)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SavingEngineerShare, must be a value greater than or equal to 0.", new [] { "SavingEngineerShare" });
            }

            // Inclusive 0 to 1, checked on its own, with no rule tying it to SavingEngineerShare
            // or OverrunOwnerShare.
            if (this.OverrunEngineerShareOption.IsSet && this.OverrunEngineerShare > 1)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OverrunEngineerShare, must be a value less than or equal to 1.", new [] { "OverrunEngineerShare" });
            }

            if (this.OverrunEngineerShareOption.IsSet && this.OverrunEngineerShare < 0)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OverrunEngineerShare, must be a value greater than or equal to 0.", new [] { "OverrunEngineerShare" });
            }

            // A fraction from 0 to 1 inclusive; the default 0.2 sits inside this range.
            if (this.PriceCheckThresholdOption.IsSet && this.PriceCheckThreshold > 1)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PriceCheckThreshold, must be a value less than or equal to 1.", new [] { "PriceCheckThreshold" });
            }

            if (this.PriceCheckThresholdOption.IsSet && this.PriceCheckThreshold < 0)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PriceCheckThreshold, must be a value greater than or equal to 0.", new [] { "PriceCheckThreshold" });
            }

            // A fraction from 0 to 1 inclusive; the default 0.01 sits inside this range.
            if (this.ReconciliationThresholdOption.IsSet && this.ReconciliationThreshold > 1)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ReconciliationThreshold, must be a value less than or equal to 1.", new [] { "ReconciliationThreshold" });
            }

            if (this.ReconciliationThresholdOption.IsSet && this.ReconciliationThreshold < 0)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ReconciliationThreshold, must be a value greater than or equal to 0.", new [] { "ReconciliationThreshold" });
            }

            // Whole days from 1 to 60 inclusive; 0 and 61 are both rejected, and the default 14 is
            // accepted.
            if (this.AgingDaysOption.IsSet && this.AgingDays > 60)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AgingDays, must be a value less than or equal to 60.", new [] { "AgingDays" });
            }

            if (this.AgingDaysOption.IsSet && this.AgingDays < 1)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AgingDays, must be a value greater than or equal to 1.", new [] { "AgingDays" });
            }

            if (this.LowFloatThreshold != null && this.LowFloatThreshold.Length > 16)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LowFloatThreshold, length must be less than 16.", new [] { "LowFloatThreshold" });
            }

            // Pattern for LowFloatThreshold
            {
                // The same whole-number rule applies to this threshold, so the default "200000"
                // matches, while "200000.00" does not.
                global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(@"^-?\d{1,15}$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.LowFloatThresholdOption.Value != null && !regex.Match(this.LowFloatThresholdOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LowFloatThreshold, must match a pattern of " + regex, new [] { "LowFloatThreshold" });
                }
            }

            // Region has only a length cap, so any characters up to 60 pass.
            if (this.Region != null && this.Region.Length > 60)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Region, length must be less than 60.", new [] { "Region" });
            }

            // ScopeText has only a length cap, so any text up to 4000 characters passes, including
            // an empty string.
            if (this.ScopeText != null && this.ScopeText.Length > 4000)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ScopeText, length must be less than 4000.", new [] { "ScopeText" });
            }

        }
    }
}
