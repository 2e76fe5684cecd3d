using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PieceworkDraft
    /// </summary>
    public class PieceworkDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PieceworkDraft" /> class.
        /// </summary>
        /// <param name="crewName">Free-text crew identifier (min 3 chars enforced by domain)..</param>
        /// <param name="trade">Trade or classification (carpentry, mason, rebar, MEP, finishing…) (required).</param>
        /// <param name="unit">Unit of measurement; same unit as the BOQ line when linked..</param>
        /// <param name="rate">Agreed rate — progress valuation multiplies measured qty × rate (required).</param>
        /// <param name="scope">Free-text scope — what trades / activities this agreement covers. Explicit boundary prevents scope creep into another agreement..</param>
        /// <param name="boqLineId">Links the agreement to a BOQ line — keeps measurement consistent..</param>
        /// <param name="itemCode">itemCode.</param>
        /// <param name="wbsNodeId">Optional link to a WBS node — the agreement can roll into WBS cost..</param>
        /// <param name="categoryId">itemized category..</param>
        /// <param name="retentionPct">Retention held back until a fixed close-out: percentage in [0, 1]..</param>
        
        [JsonConstructor]
        public PieceworkDraft(string crewName, string trade, string unit, string rate, Option<string?> scope = default, Option<string?> boqLineId = default, Option<string?> itemCode = default, Option<string?> wbsNodeId = default, Option<string?> categoryId = default, Option<double?> retentionPct = default)
        {
            // The four required strings are stored with no null check here; null is caught only by
            // the length and pattern checks in Validate, which skip null.
            CrewName = crewName;
            Trade = trade;
            Unit = unit;
            Rate = rate;
            // Optional fields are kept as options so a field left out of the constructor can be
            // told apart from one set to null.
            ScopeOption = scope;
            BoqLineIdOption = boqLineId;
            ItemCodeOption = itemCode;
            WbsNodeIdOption = wbsNodeId;
            CategoryIdOption = categoryId;
            RetentionPctOption = retentionPct;
        }

        /// <summary>
        /// Free-text crew identifier (min 3 chars enforced by domain).
        /// </summary>
        /// <value>Free-text crew identifier (min 3 chars enforced by domain).</value>
        [JsonPropertyName("crewName")]
        public string CrewName { get; set; }

        /// <summary>
        /// Trade or classification (carpentry, mason, rebar, MEP, finishing…)
        /// </summary>
        /// <value>Trade or classification (carpentry, mason, rebar, MEP, finishing…)</value>
        [JsonPropertyName("trade")]
        public string Trade { get; set; }

        /// <summary>
        /// Unit of measurement; same unit as the BOQ line when linked.
        /// </summary>
        /// <value>Unit of measurement; same unit as the BOQ line when linked.</value>
        [JsonPropertyName("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// Agreed rate — progress valuation multiplies measured qty × rate
        /// </summary>
        /// <value>Agreed rate — progress valuation multiplies measured qty × rate</value>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Used to track the state of ScopeOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ScopeOption { get; private set; }

        /// <summary>
        /// Free-text scope — what trades / activities this agreement covers. Explicit boundary prevents scope creep into another agreement.
        /// </summary>
        /// <value>Free-text scope — what trades / activities this agreement covers. Explicit boundary prevents scope creep into another agreement.</value>
        [JsonPropertyName("scope")]
        public string? Scope
        {
            // This relies on Option converting implicitly to its value; an unset option reads as
            // null, the same as one set to null.
            get { return this.ScopeOption; }
            // Any assignment through the setter, including null, marks the field as set.
            set { this.ScopeOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of BoqLineIdOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BoqLineIdOption { get; private set; }

        /// <summary>
        /// Links the agreement to a BOQ line — keeps measurement consistent.
        /// </summary>
        /// <value>Links the agreement to a BOQ line — keeps measurement consistent.</value>
        [JsonPropertyName("boqLineId")]
        public string? BoqLineId
        {
            get { return this.BoqLineIdOption; }
            set { this.BoqLineIdOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of ItemCodeOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ItemCodeOption { get; private set; }

        /// <summary>
        /// Gets or Sets ItemCode
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string? ItemCode
        {
            get { return this.ItemCodeOption; }
            set { this.ItemCodeOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of WbsNodeIdOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> WbsNodeIdOption { get; private set; }

        /// <summary>
        /// Optional link to a WBS node — the agreement can roll into WBS cost.
        /// </summary>
        /// <value>Optional link to a WBS node — the agreement can roll into WBS cost.</value>
        [JsonPropertyName("wbsNodeId")]
        public string? WbsNodeId
        {
            get { return this.WbsNodeIdOption; }
            set { this.WbsNodeIdOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of CategoryIdOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CategoryIdOption { get; private set; }

        /// <summary>
        /// itemized category
        /// </summary>
        /// <value>itemized category</value>
        [JsonPropertyName("categoryId")]
        public string? CategoryId
        {
            get { return this.CategoryIdOption; }
            set { this.CategoryIdOption = new Option<string?>(value); }
        }

        /// <summary>
        /// Used to track the state of RetentionPctOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> RetentionPctOption { get; private set; }

        /// <summary>
        /// Retention held back until a fixed close-out: percentage in [0, 1].
        /// </summary>
        /// <value>Retention held back until a fixed close-out: percentage in [0, 1].</value>
        [JsonPropertyName("retentionPct")]
        public double? RetentionPct
        {
            get { return this.RetentionPctOption; }
            set { this.RetentionPctOption = new Option<double?>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PieceworkDraft {\n");
            sb.Append("  CrewName: ").Append(CrewName).Append("\n");
            sb.Append("  Trade: ").Append(Trade).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  BoqLineId: ").Append(BoqLineId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  WbsNodeId: ").Append(WbsNodeId).Append("\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  RetentionPct: ").Append(RetentionPct).Append("\n");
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
            // CrewName (string) maxLength
            if (this.CrewName != null && this.CrewName.Length > 120)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CrewName, length must be less than 120.", new [] { "CrewName" });
            }

            // CrewName (string) minLength
            if (this.CrewName != null && this.CrewName.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CrewName, length must be greater than 1.", new [] { "CrewName" });
            }

            // Trade (string) maxLength
            if (this.Trade != null && this.Trade.Length > 120)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Trade, length must be less than 120.", new [] { "Trade" });
            }

            // Trade (string) minLength
            if (this.Trade != null && this.Trade.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Trade, length must be greater than 1.", new [] { "Trade" });
            }

            // Unit (string) maxLength
            if (this.Unit != null && this.Unit.Length > 20)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Unit, length must be less than 20.", new [] { "Unit" });
            }

            // Unit (string) minLength
            if (this.Unit != null && this.Unit.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Unit, length must be greater than 1.", new [] { "Unit" });
            }

            // Rate (string) pattern
            Regex regexRate = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // A null rate skips the pattern test and yields no error here.
            if (Rate != null && !regexRate.Match(this.Rate).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
            }

            // Scope (string) maxLength
            if (this.Scope != null && this.Scope.Length > 1000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Scope, length must be less than 1000.", new [] { "Scope" });
            }

            // RetentionPct (double?) maximum
            if (this.RetentionPctOption.IsSet && this.RetentionPct > (double?)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionPct, must be a value less than or equal to 1.", new [] { "RetentionPct" });
            }

            // RetentionPct (double?) minimum
            if (this.RetentionPctOption.IsSet && this.RetentionPct < (double?)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionPct, must be a value greater than or equal to 0.", new [] { "RetentionPct" });
            }

            yield break;
        }
    }
}
