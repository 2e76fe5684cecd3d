/*
 * Holds the summary figures of a cost statement as a model that System.Text.Json reads and writes
 * under camel-case property names, with every amount carried as a string rather than a number.
 * Sixteen figures are plain string properties filled by the JSON constructor. Four more are
 * optional, and each one lives in an Option wrapper behind a public property that reads and
 * replaces that wrapper. ToString renders all twenty fields for display. The IValidatableObject
 * implementation checks that non-null amounts are written as signed whole numbers, or as signed
 * decimals for the two base figures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostStatementTotals
    /// </summary>
    public class CostStatementTotals : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostStatementTotals" /> class.
        /// </summary>
        /// <param name="payableCost">payableCost.</param>
        /// <param name="outsideBase">outsideBase.</param>
        /// <param name="credits">credits.</param>
        /// <param name="ownerDirect">ownerDirect.</param>
        /// <param name="basePeriod">basePeriod.</param>
        /// <param name="baseCumulative">baseCumulative.</param>
        /// <param name="feeToDate">feeToDate.</param>
        /// <param name="prevFeeToDate">prevFeeToDate.</param>
        /// <param name="periodFee">periodFee.</param>
        /// <param name="totalDue">totalDue.</param>
        /// <param name="advancesPeriod">advancesPeriod.</param>
        /// <param name="advancesToDate">advancesToDate.</param>
        /// <param name="floatAfter">floatAfter.</param>
        /// <param name="liabilityToDate">liabilityToDate.</param>
        /// <param name="fundingToDate">fundingToDate.</param>
        /// <param name="balanceDue">balanceDue.</param>
        /// <param name="cumReimbursable">cumReimbursable (optional).</param>
        /// <param name="feeDrift">feeDrift (optional).</param>
        /// <param name="dueToEngineer">dueToEngineer (optional).</param>
        /// <param name="dueToEngineerText">dueToEngineerText (optional).</param>
        [JsonConstructor]
        public CostStatementTotals(string payableCost, string outsideBase, string credits, string ownerDirect, string basePeriod, string baseCumulative, string feeToDate, string prevFeeToDate, string periodFee, string totalDue, string advancesPeriod, string advancesToDate, string floatAfter, string liabilityToDate, string fundingToDate, string balanceDue, Option<string?> cumReimbursable = default, Option<string?> feeDrift = default, Option<bool?> dueToEngineer = default, Option<string?> dueToEngineerText = default)
        {
            // Stores each argument exactly as given, with no null check and no format check, so a
            // malformed amount only shows up later when Validate is enumerated. The
            // JsonConstructor attribute makes this the constructor System.Text.Json uses when
            // deserializing.
            PayableCost = payableCost;
            OutsideBase = outsideBase;
            Credits = credits;
            OwnerDirect = ownerDirect;
            BasePeriod = basePeriod;
            BaseCumulative = baseCumulative;
            FeeToDate = feeToDate;
            PrevFeeToDate = prevFeeToDate;
            PeriodFee = periodFee;
            TotalDue = totalDue;
            AdvancesPeriod = advancesPeriod;
            AdvancesToDate = advancesToDate;
            FloatAfter = floatAfter;
            LiabilityToDate = liabilityToDate;
            FundingToDate = fundingToDate;
            BalanceDue = balanceDue;
            // The four optional arguments take the default Option value when omitted. They are
            // assigned to the wrapper properties directly instead of through the public setters,
            // so the wrapper passed in is stored rather than rebuilt from its value.
            CumReimbursableOption = cumReimbursable;
            FeeDriftOption = feeDrift;
            DueToEngineerOption = dueToEngineer;
            DueToEngineerTextOption = dueToEngineerText;
        }

        /// <summary>
        /// Gets or Sets PayableCost
        /// </summary>
        [JsonPropertyName("payableCost")]
        public string PayableCost { get; set; }

        /// <summary>
        /// Gets or Sets OutsideBase
        /// </summary>
        [JsonPropertyName("outsideBase")]
        public string OutsideBase { get; set; }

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
        /// Gets or Sets BasePeriod
        /// </summary>
        [JsonPropertyName("basePeriod")]
        public string BasePeriod { get; set; }

        /// <summary>
        /// Gets or Sets BaseCumulative
        /// </summary>
        [JsonPropertyName("baseCumulative")]
        public string BaseCumulative { get; set; }

        /// <summary>
        /// Gets or Sets FeeToDate
        /// </summary>
        [JsonPropertyName("feeToDate")]
        public string FeeToDate { get; set; }

        /// <summary>
        /// Gets or Sets PrevFeeToDate
        /// </summary>
        [JsonPropertyName("prevFeeToDate")]
        public string PrevFeeToDate { get; set; }

        /// <summary>
        /// Gets or Sets PeriodFee
        /// </summary>
        [JsonPropertyName("periodFee")]
        public string PeriodFee { get; set; }

        /// <summary>
        /// Gets or Sets TotalDue
        /// </summary>
        [JsonPropertyName("totalDue")]
        public string TotalDue { get; set; }

        /// <summary>
        /// Gets or Sets AdvancesPeriod
        /// </summary>
        [JsonPropertyName("advancesPeriod")]
        public string AdvancesPeriod { get; set; }

        /// <summary>
        /// Gets or Sets AdvancesToDate
        /// </summary>
        [JsonPropertyName("advancesToDate")]
        public string AdvancesToDate { get; set; }

        /// <summary>
        /// Gets or Sets FloatAfter
        /// </summary>
        [JsonPropertyName("floatAfter")]
        public string FloatAfter { get; set; }

        /// <summary>
        /// Gets or Sets LiabilityToDate
        /// </summary>
        [JsonPropertyName("liabilityToDate")]
        public string LiabilityToDate { get; set; }

        /// <summary>
        /// Gets or Sets FundingToDate
        /// </summary>
        [JsonPropertyName("fundingToDate")]
        public string FundingToDate { get; set; }

        /// <summary>
        /// Gets or Sets BalanceDue
        /// </summary>
        [JsonPropertyName("balanceDue")]
        public string BalanceDue { get; set; }

        /// <summary>
        /// Used to track the state of CumReimbursable
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CumReimbursableOption { get; private set; }
        /// <summary>
        /// Gets or Sets CumReimbursable
        /// </summary>
        [JsonPropertyName("cumReimbursable")]
        public string? CumReimbursable
        {
            // Getter and setter both go through CumReimbursableOption, which is the only backing
            // store. Any assignment here, including null, replaces that wrapper with a new one
            // built from the assigned value.
            get { return CumReimbursableOption.Value; }
            set { CumReimbursableOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of FeeDrift
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FeeDriftOption { get; private set; }
        /// <summary>
        /// Gets or Sets FeeDrift
        /// </summary>
        [JsonPropertyName("feeDrift")]
        public string? FeeDrift
        {
            // FeeDrift uses the same single-wrapper storage as CumReimbursable, so its setter
            // likewise replaces FeeDriftOption on every assignment.
            get { return FeeDriftOption.Value; }
            set { FeeDriftOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of DueToEngineer
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> DueToEngineerOption { get; private set; }
        /// <summary>
        /// Gets or Sets DueToEngineer
        /// </summary>
        [JsonPropertyName("dueToEngineer")]
        public bool? DueToEngineer
        {
            // DueToEngineer is a nullable bool, so Validate gives it no pattern check, and
            // ToString prints it as True or False, or nothing when it is null.
            get { return DueToEngineerOption.Value; }
            set { DueToEngineerOption = new Option<bool?>(value); }
        }

        /// <summary>
        /// Used to track the state of DueToEngineerText
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DueToEngineerTextOption { get; private set; }
        /// <summary>
        /// Gets or Sets DueToEngineerText
        /// </summary>
        [JsonPropertyName("dueToEngineerText")]
        public string? DueToEngineerText
        {
            // The text form is stored separately from DueToEngineer, and nothing in this class
            // keeps the two consistent with each other.
            get { return DueToEngineerTextOption.Value; }
            set { DueToEngineerTextOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds multi-line text with one indented "Name: value" line per field in declaration
            // order, closed by a brace line. A null field leaves nothing after its colon because
            // StringBuilder.Append adds nothing for a null string.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostStatementTotals {\n");
            sb.Append("  PayableCost: ").Append(PayableCost).Append("\n");
            sb.Append("  OutsideBase: ").Append(OutsideBase).Append("\n");
            sb.Append("  Credits: ").Append(Credits).Append("\n");
            sb.Append("  OwnerDirect: ").Append(OwnerDirect).Append("\n");
            sb.Append("  BasePeriod: ").Append(BasePeriod).Append("\n");
            sb.Append("  BaseCumulative: ").Append(BaseCumulative).Append("\n");
            sb.Append("  FeeToDate: ").Append(FeeToDate).Append("\n");
            sb.Append("  PrevFeeToDate: ").Append(PrevFeeToDate).Append("\n");
            sb.Append("  PeriodFee: ").Append(PeriodFee).Append("\n");
            sb.Append("  TotalDue: ").Append(TotalDue).Append("\n");
            sb.Append("  AdvancesPeriod: ").Append(AdvancesPeriod).Append("\n");
            sb.Append("  AdvancesToDate: ").Append(AdvancesToDate).Append("\n");
            sb.Append("  FloatAfter: ").Append(FloatAfter).Append("\n");
            sb.Append("  LiabilityToDate: ").Append(LiabilityToDate).Append("\n");
            sb.Append("  FundingToDate: ").Append(FundingToDate).Append("\n");
            sb.Append("  BalanceDue: ").Append(BalanceDue).Append("\n");
            sb.Append("  CumReimbursable: ").Append(CumReimbursable).Append("\n");
            sb.Append("  FeeDrift: ").Append(FeeDrift).Append("\n");
            // The nullable bool goes through the object overload of Append, so true prints as True
            // and a null value prints nothing.
            sb.Append("  DueToEngineer: ").Append(DueToEngineer).Append("\n");
            sb.Append("  DueToEngineerText: ").Append(DueToEngineerText).Append("\n");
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
            // Runs as a lazy iterator, so nothing is checked until the caller enumerates the
            // result, and every enumeration repeats all the checks. One ValidationResult naming
            // the member is yielded per failing field, in declaration order. A null required
            // amount is skipped rather than reported, so this method does not flag a missing
            // figure.
            if(this.PayableCost!= null)
            {
                // The whole-number pattern accepts an optional leading minus followed by at least
                // one digit and nothing else. For example, "-1250" and "0" pass, while "+5",
                // "1,250", "12.50" and the empty string fail.
                Regex regexPayableCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexPayableCost.Match(this.PayableCost).Success)
                {
                    // Concatenating the Regex puts its pattern text into the message, and the
                    // member-name array lets a caller attach the error to the PayableCost field.
                    yield return new ValidationResult("Invalid value for PayableCost, must match a pattern of " + regexPayableCost, new [] { "PayableCost" });
                }
            }

            if(this.OutsideBase!= null)
            {
                // Each block builds its own Regex from its own literal on every enumeration, so
                // changing one field's rule means editing only that field's block.
                Regex regexOutsideBase = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexOutsideBase.Match(this.OutsideBase).Success)
                {
                    yield return new ValidationResult("Invalid value for OutsideBase, must match a pattern of " + regexOutsideBase, new [] { "OutsideBase" });
                }
            }

            if(this.Credits!= null)
            {
                Regex regexCredits = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexCredits.Match(this.Credits).Success)
                {
                    yield return new ValidationResult("Invalid value for Credits, must match a pattern of " + regexCredits, new [] { "Credits" });
                }
            }

            if(this.OwnerDirect!= null)
            {
                Regex regexOwnerDirect = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexOwnerDirect.Match(this.OwnerDirect).Success)
                {
                    yield return new ValidationResult("Invalid value for OwnerDirect, must match a pattern of " + regexOwnerDirect, new [] { "OwnerDirect" });
                }
            }

            if(this.BasePeriod!= null)
            {
                // Among the validated fields, only BasePeriod and BaseCumulative allow a
                // fractional part. A dot must be followed by at least one digit, so "12.5" and
                // "-0.75" pass but "12." and ".5" fail.
                Regex regexBasePeriod = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexBasePeriod.Match(this.BasePeriod).Success)
                {
                    yield return new ValidationResult("Invalid value for BasePeriod, must match a pattern of " + regexBasePeriod, new [] { "BasePeriod" });
                }
            }

            if(this.BaseCumulative!= null)
            {
                Regex regexBaseCumulative = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexBaseCumulative.Match(this.BaseCumulative).Success)
                {
                    yield return new ValidationResult("Invalid value for BaseCumulative, must match a pattern of " + regexBaseCumulative, new [] { "BaseCumulative" });
                }
            }

            // From here through BalanceDue every required amount uses the whole-number pattern
            // again, so a fee written as "1500.00" is rejected and has to be sent as "1500".
            if(this.FeeToDate!= null)
            {
                Regex regexFeeToDate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexFeeToDate.Match(this.FeeToDate).Success)
                {
                    yield return new ValidationResult("Invalid value for FeeToDate, must match a pattern of " + regexFeeToDate, new [] { "FeeToDate" });
                }
            }

            if(this.PrevFeeToDate!= null)
            {
                Regex regexPrevFeeToDate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexPrevFeeToDate.Match(this.PrevFeeToDate).Success)
                {
                    yield return new ValidationResult("Invalid value for PrevFeeToDate, must match a pattern of " + regexPrevFeeToDate, new [] { "PrevFeeToDate" });
                }
            }

            if(this.PeriodFee!= null)
            {
                Regex regexPeriodFee = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexPeriodFee.Match(this.PeriodFee).Success)
                {
                    yield return new ValidationResult("Invalid value for PeriodFee, must match a pattern of " + regexPeriodFee, new [] { "PeriodFee" });
                }
            }

            if(this.TotalDue!= null)
            {
                Regex regexTotalDue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexTotalDue.Match(this.TotalDue).Success)
                {
                    yield return new ValidationResult("Invalid value for TotalDue, must match a pattern of " + regexTotalDue, new [] { "TotalDue" });
                }
            }

            if(this.AdvancesPeriod!= null)
            {
                Regex regexAdvancesPeriod = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAdvancesPeriod.Match(this.AdvancesPeriod).Success)
                {
                    yield return new ValidationResult("Invalid value for AdvancesPeriod, must match a pattern of " + regexAdvancesPeriod, new [] { "AdvancesPeriod" });
                }
            }

            if(this.AdvancesToDate!= null)
            {
                Regex regexAdvancesToDate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAdvancesToDate.Match(this.AdvancesToDate).Success)
                {
                    yield return new ValidationResult("Invalid value for AdvancesToDate, must match a pattern of " + regexAdvancesToDate, new [] { "AdvancesToDate" });
                }
            }

            if(this.FloatAfter!= null)
            {
                Regex regexFloatAfter = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexFloatAfter.Match(this.FloatAfter).Success)
                {
                    yield return new ValidationResult("Invalid value for FloatAfter, must match a pattern of " + regexFloatAfter, new [] { "FloatAfter" });
                }
            }

            if(this.LiabilityToDate!= null)
            {
                Regex regexLiabilityToDate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexLiabilityToDate.Match(this.LiabilityToDate).Success)
                {
                    yield return new ValidationResult("Invalid value for LiabilityToDate, must match a pattern of " + regexLiabilityToDate, new [] { "LiabilityToDate" });
                }
            }

            if(this.FundingToDate!= null)
            {
                Regex regexFundingToDate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexFundingToDate.Match(this.FundingToDate).Success)
                {
                    yield return new ValidationResult("Invalid value for FundingToDate, must match a pattern of " + regexFundingToDate, new [] { "FundingToDate" });
                }
            }

            if(this.BalanceDue!= null)
            {
                Regex regexBalanceDue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexBalanceDue.Match(this.BalanceDue).Success)
                {
                    yield return new ValidationResult("Invalid value for BalanceDue, must match a pattern of " + regexBalanceDue, new [] { "BalanceDue" });
                }
            }

            // The two optional amounts are checked only when their wrapper holds a non-null value,
            // so a null CumReimbursable or FeeDrift yields no result.
            if (CumReimbursableOption.Value != null)
            {
                Regex regexCumReimbursable = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // The null test repeats the outer condition, and the match reads the same value
                // through the CumReimbursable getter, which returns CumReimbursableOption.Value.
                if (CumReimbursableOption.Value != null && !regexCumReimbursable.Match(this.CumReimbursable).Success)
                {
                    yield return new ValidationResult("Invalid value for CumReimbursable, must match a pattern of " + regexCumReimbursable, new [] { "CumReimbursable" });
                }
            }

            // FeeDrift follows the same rule as the required amounts, so a drift must be a signed
            // whole number such as "-40", and a decimal drift is reported.
            if (FeeDriftOption.Value != null)
            {
                Regex regexFeeDrift = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (FeeDriftOption.Value != null && !regexFeeDrift.Match(this.FeeDrift).Success)
                {
                    yield return new ValidationResult("Invalid value for FeeDrift, must match a pattern of " + regexFeeDrift, new [] { "FeeDrift" });
                }
            }

            // DueToEngineer and DueToEngineerText receive no check, so any text or null passes for
            // them. Reaching this point ends the sequence with no further results.
            yield break;
        }
    }

}
