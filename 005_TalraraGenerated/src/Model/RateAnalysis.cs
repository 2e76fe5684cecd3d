/*
 * Holds the costed breakdown for one item of a project. It carries three lists of build-up lines,
 * a percentage set, nine money amounts as decimal strings, a markup cap as a double, lock and
 * breach state, and three optional fields. Mix, TenderRate and TenderGapPct live in Option
 * wrappers, so a value never given can differ from one given as null; their public properties read
 * and write through those wrappers. ToString dumps every property one per line. Validate checks
 * only string lengths and numeric text patterns, yielding one result per failing field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// RateAnalysis
    /// </summary>
    public class RateAnalysis : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RateAnalysis" /> class.
        /// </summary>
        /// <param name="projectId">projectId</param>
        /// <param name="itemCode">itemCode</param>
        /// <param name="materials">materials</param>
        /// <param name="labour">labour</param>
        /// <param name="plant">plant</param>
        /// <param name="pct">pct</param>
        /// <param name="materialsTotal">materialsTotal</param>
        /// <param name="waste">waste</param>
        /// <param name="labourTotal">labourTotal</param>
        /// <param name="plantTotal">plantTotal</param>
        /// <param name="direct">direct</param>
        /// <param name="overhead">overhead</param>
        /// <param name="beforeProfit">beforeProfit</param>
        /// <param name="profit">profit</param>
        /// <param name="unitPrice">unitPrice</param>
        /// <param name="markupCapPct">markupCapPct</param>
        /// <param name="lock">lock</param>
        /// <param name="breach">breach</param>
        /// <param name="mix">mix</param>
        /// <param name="tenderRate">tenderRate</param>
        /// <param name="tenderGapPct">tenderGapPct</param>
        [JsonConstructor]
        public RateAnalysis(string projectId, string itemCode, List<BuildupLine> materials, List<BuildupLine> labour, List<BuildupLine> plant, RatePct pct, string materialsTotal, string waste, string labourTotal, string plantTotal, string direct, string overhead, string beforeProfit, string profit, string unitPrice, double markupCapPct, Lock @lock = default, Breach breach = default, Option<RateMixRef?> mix = default, Option<string?> tenderRate = default, Option<string?> tenderGapPct = default)
        {
            // Every argument is stored as given, with no null checks, so required strings and
            // lists can still be null here. [JsonConstructor] marks this as the constructor
            // System.Text.Json calls when it builds the object itself, matching parameters to
            // properties by name.
            ProjectId = projectId;
            ItemCode = itemCode;
            Materials = materials;
            Labour = labour;
            // Materials, Labour and Plant keep the caller's list references, so later changes to
            // those lists show through this object.
            Plant = plant;
            Pct = pct;
            MaterialsTotal = materialsTotal;
            Waste = waste;
            LabourTotal = labourTotal;
            PlantTotal = plantTotal;
            Direct = direct;
            Overhead = overhead;
            BeforeProfit = beforeProfit;
            Profit = profit;
            UnitPrice = unitPrice;
            MarkupCapPct = markupCapPct;
            // lock and breach are optional parameters yet are stored as plain properties, not
            // Options, so leaving them out cannot be told apart from passing their default. The @
            // prefix is needed because lock is a C# keyword.
            Lock = @lock;
            Breach = breach;
            // The three Options are stored directly, so omitting mix, tenderRate or tenderGapPct
            // keeps them unset. Assigning Mix, TenderRate or TenderGapPct later always wraps the
            // value in a new Option, which marks it set even when the value is null.
            MixOption = mix;
            TenderRateOption = tenderRate;
            TenderGapPctOption = tenderGapPct;
        }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets ItemCode
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string ItemCode { get; set; }

        /// <summary>
        /// Gets or Sets Materials
        /// </summary>
        [JsonPropertyName("materials")]
        public List<BuildupLine> Materials { get; set; }

        /// <summary>
        /// Gets or Sets Labour
        /// </summary>
        [JsonPropertyName("labour")]
        public List<BuildupLine> Labour { get; set; }

        /// <summary>
        /// Gets or Sets Plant
        /// </summary>
        [JsonPropertyName("plant")]
        public List<BuildupLine> Plant { get; set; }

        /// <summary>
        /// Gets or Sets Pct
        /// </summary>
        [JsonPropertyName("pct")]
        public RatePct Pct { get; set; }

        /// <summary>
        /// Gets or Sets MaterialsTotal
        /// </summary>
        [JsonPropertyName("materialsTotal")]
        public string MaterialsTotal { get; set; }

        /// <summary>
        /// Gets or Sets Waste
        /// </summary>
        [JsonPropertyName("waste")]
        public string Waste { get; set; }

        /// <summary>
        /// Gets or Sets LabourTotal
        /// </summary>
        [JsonPropertyName("labourTotal")]
        public string LabourTotal { get; set; }

        /// <summary>
        /// Gets or Sets PlantTotal
        /// </summary>
        [JsonPropertyName("plantTotal")]
        public string PlantTotal { get; set; }

        /// <summary>
        /// Gets or Sets Direct
        /// </summary>
        [JsonPropertyName("direct")]
        public string Direct { get; set; }

        /// <summary>
        /// Gets or Sets Overhead
        /// </summary>
        [JsonPropertyName("overhead")]
        public string Overhead { get; set; }

        /// <summary>
        /// Gets or Sets BeforeProfit
        /// </summary>
        [JsonPropertyName("beforeProfit")]
        public string BeforeProfit { get; set; }

        /// <summary>
        /// Gets or Sets Profit
        /// </summary>
        [JsonPropertyName("profit")]
        public string Profit { get; set; }

        /// <summary>
        /// Gets or Sets UnitPrice
        /// </summary>
        [JsonPropertyName("unitPrice")]
        public string UnitPrice { get; set; }

        /// <summary>
        /// Gets or Sets MarkupCapPct
        /// </summary>
        [JsonPropertyName("markupCapPct")]
        public double MarkupCapPct { get; set; }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock Lock { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Used to track an undefined state for the 'Mix' property
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<RateMixRef?> MixOption { get; private set; }

        /// <summary>
        /// Gets or Sets Mix
        /// </summary>
        [JsonPropertyName("mix")]
        public RateMixRef? Mix { get { return this.MixOption.Value; } set { this.MixOption = new Option<RateMixRef?>(value); } }

        /// <summary>
        /// Used to track an undefined state for the 'TenderRate' property
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TenderRateOption { get; private set; }
        /// <summary>
        /// Used to track an undefined state for the 'TenderGapPct' property
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TenderGapPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets TenderRate
        /// </summary>
        [JsonPropertyName("tenderRate")]
        public string? TenderRate { get { return this.TenderRateOption.Value; } set { this.TenderRateOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets TenderGapPct
        /// </summary>
        [JsonPropertyName("tenderGapPct")]
        public string? TenderGapPct { get { return this.TenderGapPctOption.Value; } set { this.TenderGapPctOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append(object) calls each value's ToString, so null properties print
            // as nothing after their label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class RateAnalysis {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            // For the three List<BuildupLine> properties that ToString is List's own, which gives
            // the type name rather than the lines.
            sb.Append("  Materials: ").Append(Materials).Append("\n");
            sb.Append("  Labour: ").Append(Labour).Append("\n");
            sb.Append("  Plant: ").Append(Plant).Append("\n");
            sb.Append("  Pct: ").Append(Pct).Append("\n");
            sb.Append("  MaterialsTotal: ").Append(MaterialsTotal).Append("\n");
            sb.Append("  Waste: ").Append(Waste).Append("\n");
            sb.Append("  LabourTotal: ").Append(LabourTotal).Append("\n");
            sb.Append("  PlantTotal: ").Append(PlantTotal).Append("\n");
            sb.Append("  Direct: ").Append(Direct).Append("\n");
            sb.Append("  Overhead: ").Append(Overhead).Append("\n");
            sb.Append("  BeforeProfit: ").Append(BeforeProfit).Append("\n");
            sb.Append("  Profit: ").Append(Profit).Append("\n");
            sb.Append("  UnitPrice: ").Append(UnitPrice).Append("\n");
            // Append(double) formats with the current culture, so a cap of 12.5 may print as 12,5
            // on some machines; the output is for display, not parsing.
            sb.Append("  MarkupCapPct: ").Append(MarkupCapPct).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            // Mix, TenderRate and TenderGapPct print through their properties, which read the
            // Option's Value.
            sb.Append("  Mix: ").Append(Mix).Append("\n");
            sb.Append("  TenderRate: ").Append(TenderRate).Append("\n");
            sb.Append("  TenderGapPct: ").Append(TenderGapPct).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // ProjectId (string) minLength
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                // Validate is an explicit IValidatableObject member, reached through that
                // interface, for instance by Validator.TryValidateObject. As an iterator it runs
                // only while its results are enumerated. Length < 1 fails only the empty string; a
                // null ProjectId skips the check and produces no result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // ItemCode (string) minLength
            if (this.ItemCode != null && this.ItemCode.Length < 1)
            {
                // ItemCode follows the same rule: "" yields a result naming ItemCode, while "A1"
                // and null both pass.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ItemCode, length must be greater than 1.", new [] { "ItemCode" });
            }

            // MaterialsTotal (string) pattern
            if (this.MaterialsTotal != null)
            {
                // The pattern is an optional minus, one or more digits, then optionally a dot
                // followed by at least one digit. So "12", "-3.50" and "0.0" match, while "1.",
                // ".5", "+2", "1e3" and "1,5" do not. A new Regex is built on every call.
                System.Text.RegularExpressions.Regex regexMaterialsTotal = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // The anchors make the whole string answer to the pattern, though $ also matches
                // before one trailing newline, so "12" followed by a newline passes. Without
                // ECMAScript mode, \d also accepts non-ASCII Unicode digits.
                if (!regexMaterialsTotal.Match(this.MaterialsTotal).Success)
                {
                    // Concatenating the Regex calls its ToString, which returns the pattern text,
                    // so the message ends with the pattern itself.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaterialsTotal, must match a pattern of " + regexMaterialsTotal, new [] { "MaterialsTotal" });
                }
            }

            // Waste (string) pattern
            if (this.Waste != null)
            {
                // Waste gets the same check as the totals. The check is on text only, so "007" and
                // "-0" pass and no numeric range is enforced.
                System.Text.RegularExpressions.Regex regexWaste = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexWaste.Match(this.Waste).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Waste, must match a pattern of " + regexWaste, new [] { "Waste" });
                }
            }

            // LabourTotal (string) pattern
            if (this.LabourTotal != null)
            {
                // LabourTotal is checked on its own, so several failing fields each yield a
                // separate result, in the order the fields are listed here.
                System.Text.RegularExpressions.Regex regexLabourTotal = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexLabourTotal.Match(this.LabourTotal).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LabourTotal, must match a pattern of " + regexLabourTotal, new [] { "LabourTotal" });
                }
            }

            // PlantTotal (string) pattern
            if (this.PlantTotal != null)
            {
                // No arithmetic relation among these amounts is checked; PlantTotal, Direct and
                // the rest are each tested only against the pattern.
                System.Text.RegularExpressions.Regex regexPlantTotal = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexPlantTotal.Match(this.PlantTotal).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PlantTotal, must match a pattern of " + regexPlantTotal, new [] { "PlantTotal" });
                }
            }

            // Direct (string) pattern
            if (this.Direct != null)
            {
                // The failing result lists only "Direct" as its member name, which lets callers
                // attach the error to that one property.
                System.Text.RegularExpressions.Regex regexDirect = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexDirect.Match(this.Direct).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Direct, must match a pattern of " + regexDirect, new [] { "Direct" });
                }
            }

            // Overhead (string) pattern
            if (this.Overhead != null)
            {
                // Overhead may be negative text such as "-10.5", since a leading minus is allowed.
                System.Text.RegularExpressions.Regex regexOverhead = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexOverhead.Match(this.Overhead).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Overhead, must match a pattern of " + regexOverhead, new [] { "Overhead" });
                }
            }

            // BeforeProfit (string) pattern
            if (this.BeforeProfit != null)
            {
                // BeforeProfit uses the identical pattern; changing the allowed number format
                // means editing each of the nine copies.
                System.Text.RegularExpressions.Regex regexBeforeProfit = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexBeforeProfit.Match(this.BeforeProfit).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for BeforeProfit, must match a pattern of " + regexBeforeProfit, new [] { "BeforeProfit" });
                }
            }

            // Profit (string) pattern
            if (this.Profit != null)
            {
                // "100.25" passes and "100." fails, because a dot must be followed by a digit.
                System.Text.RegularExpressions.Regex regexProfit = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexProfit.Match(this.Profit).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Profit, must match a pattern of " + regexProfit, new [] { "Profit" });
                }
            }

            // UnitPrice (string) pattern
            if (this.UnitPrice != null)
            {
                // UnitPrice is the last of the nine money strings. The lists, Pct, MarkupCapPct,
                // Lock, Breach and Mix get no checks anywhere in Validate.
                System.Text.RegularExpressions.Regex regexUnitPrice = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexUnitPrice.Match(this.UnitPrice).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnitPrice, must match a pattern of " + regexUnitPrice, new [] { "UnitPrice" });
                }
            }

            // TenderRate (string) pattern
            if (this.TenderRateOption.Value != null)
            {
                // TenderRate takes whole numbers only, with no fractional part: "1500" and "-20"
                // pass, while "1500.00" fails. A null Value, set or not, skips the check.
                System.Text.RegularExpressions.Regex regexTenderRate = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.TenderRateOption.Value != null)
                if (!regexTenderRate.Match(this.TenderRateOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TenderRate, must match a pattern of " + regexTenderRate, new [] { "TenderRate" });
                }
            }

            // TenderGapPct (string) pattern
            if (this.TenderGapPctOption.Value != null)
            {
                // TenderGapPct accepts fractions like the money fields: "-2.5" and "3" pass, while
                // "2.5%" fails because the percent sign is not allowed.
                System.Text.RegularExpressions.Regex regexTenderGapPct = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.TenderGapPctOption.Value != null)
                if (!regexTenderGapPct.Match(this.TenderGapPctOption.Value).Success)
                {
                    // The yield sits inside the outer null check, so a result appears only for a
                    // non-null value that fails the pattern.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TenderGapPct, must match a pattern of " + regexTenderGapPct, new [] { "TenderGapPct" });
                }
            }
        }
    }
}
