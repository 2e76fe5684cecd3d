using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A piecework agreement with its payment history
    /// </summary>
    public class PieceworkAgreement : IValidatableObject
    {

        /// <summary>
        /// Defines Status
        /// </summary>

        public enum StatusEnum
        {
            /// <summary>
            /// Enum CpCrewStatusActive for value: active
            /// </summary>
            CpCrewStatusActive = 1,

            /// <summary>
            /// Enum CpCrewStatusClosed for value: closed
            /// </summary>
            CpCrewStatusClosed = 2,
        }

        /// <summary>
        /// Converts the StatusEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string StatusEnumToJsonValue(StatusEnum value)
        {
            // Each member maps to the lowercase wire string; any value outside the two members,
            // such as a cast integer, throws.
            if (value == StatusEnum.CpCrewStatusActive)
                return "active";

            if (value == StatusEnum.CpCrewStatusClosed)
                return "closed";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the StatusEnum to the StatusEnumFromString
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static StatusEnum StatusEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive, so "Active" or " active" does not
            // match and throws.
            if (value.Equals("active"))
                return StatusEnum.CpCrewStatusActive;

            if (value.Equals("closed"))
                return StatusEnum.CpCrewStatusClosed;

            throw new NotImplementedException($"Could not convert value to type StatusEnum: '{value}'");
        }

        /// <summary>
        /// Converts the StatusEnum?  to the StatusEnumFromStringOrDefault
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static StatusEnum? StatusEnumFromStringOrDefault(string value)
        {
            // This mirrors StatusEnumFromString but returns null for unknown text instead of
            // throwing, for callers that treat an unknown status as absent. A null argument still
            // throws, because Equals is called on it.
            if (value.Equals("active"))
                return StatusEnum.CpCrewStatusActive;

            if (value.Equals("closed"))
                return StatusEnum.CpCrewStatusClosed;

            return null;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public StatusEnum Status { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PieceworkAgreement" /> class.
        /// </summary>
        /// <param name="id">Calls this agreement&#39;s OWN identity in others&#39; payments&#39; &#x60;crewId&#x60;.</param>
        /// <param name="crewName">The crew&#39;s human name (denormalised for invoice/inspection rendering).</param>
        /// <param name="trade">The crew&#39;s trade (labour/electrical/plumbing/earthworks/shift) — denormalised for display.</param>
        /// <param name="unit">The rate&#39;s unit (== the linked BOQ line&#39;s unit when linked) — denormalised for display.</param>
        /// <param name="rate">Syrian pounds per unit (decimal string, 4dp, like all money/rate/qty here).</param>
        /// <param name="scope">Free text — what the crew does.</param>
        /// <param name="categoryId">The linked BOQ line&#39;s CategoryId (0 when unlinked) — denormalised from the line.</param>
        /// <param name="retentionPct">The fraction [0,1] withheld from each payment, released with the next payment that pays the agreement&#39;s full MeasuredQty (0 &#x3D; none).</param>
        /// <param name="status">status</param>
        /// <param name="measuredQty">Work done EXCLUDING adjustments (4dp) — derived server-side from payments.TotalInvoicedQty &#x2B; Talrara.Domain.ConstructionPerformance.Insights.Payable.Amount, never posted.</param>
        /// <param name="paidQty">Units actually returned from payments (&#x3D; &#x22;actual_qty_of_works&#x22; cell) — the work BASE for costs accounting.</param>
        /// <param name="payableQty">Invoice face quantity — SUM(payments.TotalInvoicedQty) (&#x3D; &#x22;workdone_by_enginner&#x22; cell); what retention is held against and what determines REMAINING.</param>
        /// <param name="paidNet">Net payable paid — SUM(payments.Total).</param>
        /// <param name="retentionHeld">SUM(payments.RetentionHeld).</param>
        /// <param name="payments">Every payment granted under this agreement, in order (some MAY have a null PhotoBase64 — use the GET-one endpoint for one payment&#39;s photo).</param>
        /// <param name="boqLineId">The linked BOQ line&#39;s OWN id when this agreement is the rate source for one (else null → advisory only).</param>
        /// <param name="itemCode">The linked line&#39;s client-chosen ItemCode — the BOQ-nav key (null when unlinked).</param>
        /// <param name="wbsNodeId">Where this agreement&#39;s work sits in the WBS — mirrored from its own BOQ line, else null.</param>
        /// <param name="manual">Nullable bool — invoice side only.</param>
        /// <param name="manualText">Free text — invoice side only; both blank for an organic invoice.</param>
        [JsonConstructor]
        public PieceworkAgreement(string id, string crewName, string trade, string unit, string rate, string scope, string categoryId, double retentionPct, StatusEnum status, string measuredQty, string paidQty, string payableQty, string paidNet, string retentionHeld, List<PieceworkPayment> payments, string? boqLineId = null, string? itemCode = null, string? wbsNodeId = null, Option<bool?> manual = default, Option<string?> manualText = default)
        {
            // The constructor copies its values without validation; format and range rules are
            // checked only in Validate.
            Id = id;
            CrewName = crewName;
            Trade = trade;
            Unit = unit;
            Rate = rate;
            Scope = scope;
            CategoryId = categoryId;
            RetentionPct = retentionPct;
            Status = status;
            MeasuredQty = measuredQty;
            PaidQty = paidQty;
            PayableQty = payableQty;
            PaidNet = paidNet;
            RetentionHeld = retentionHeld;
            Payments = payments;
            BoqLineId = boqLineId;
            ItemCode = itemCode;
            WbsNodeId = wbsNodeId;
            // Manual and ManualText keep their Option wrappers so an omitted value can be told
            // apart from an explicit null.
            ManualOption = manual;
            ManualTextOption = manualText;
        }

        /// <summary>
        /// Calls this agreement&#39;s OWN identity in others&#39; payments&#39; &#x60;crewId&#x60;.
        /// </summary>
        /// <value>Calls this agreement&#39;s OWN identity in others&#39; payments&#39; &#x60;crewId&#x60;.</value>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// The crew&#39;s human name (denormalised for invoice/inspection rendering).
        /// </summary>
        /// <value>The crew&#39;s human name (denormalised for invoice/inspection rendering).</value>
        [JsonPropertyName("crewName")]
        public string CrewName { get; set; }

        /// <summary>
        /// The crew&#39;s trade (labour/electrical/plumbing/earthworks/shift) — denormalised for display.
        /// </summary>
        /// <value>The crew&#39;s trade (labour/electrical/plumbing/earthworks/shift) — denormalised for display.</value>
        [JsonPropertyName("trade")]
        public string Trade { get; set; }

        /// <summary>
        /// The rate&#39;s unit (== the linked BOQ line&#39;s unit when linked) — denormalised for display.
        /// </summary>
        /// <value>The rate&#39;s unit (== the linked BOQ line&#39;s unit when linked) — denormalised for display.</value>
        [JsonPropertyName("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// Syrian pounds per unit (decimal string, 4dp, like all money/rate/qty here).
        /// </summary>
        /// <value>Syrian pounds per unit (decimal string, 4dp, like all money/rate/qty here).</value>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Free text — what the crew does.
        /// </summary>
        /// <value>Free text — what the crew does.</value>
        [JsonPropertyName("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// The linked BOQ line&#39;s CategoryId (0 when unlinked) — denormalised from the line.
        /// </summary>
        /// <value>The linked BOQ line&#39;s CategoryId (0 when unlinked) — denormalised from the line.</value>
        [JsonPropertyName("categoryId")]
        public string CategoryId { get; set; }

        /// <summary>
        /// The fraction [0,1] withheld from each payment, released with the next payment that pays the agreement&#39;s full MeasuredQty (0 &#x3D; none).
        /// </summary>
        /// <value>The fraction [0,1] withheld from each payment, released with the next payment that pays the agreement&#39;s full MeasuredQty (0 &#x3D; none).</value>
        [JsonPropertyName("retentionPct")]
        public double RetentionPct { get; set; }

        /// <summary>
        /// Work done EXCLUDING adjustments (4dp) — derived server-side from payments.TotalInvoicedQty &#x2B; Talrara.Domain.ConstructionPerformance.Insights.Payable.Amount, never posted.
        /// </summary>
        /// <value>Work done EXCLUDING adjustments (4dp) — derived server-side from payments.TotalInvoicedQty &#x2B; Talrara.Domain.ConstructionPerformance.Insights.Payable.Amount, never posted.</value>
        [JsonPropertyName("measuredQty")]
        public string MeasuredQty { get; set; }

        /// <summary>
        /// Units actually returned from payments (&#x3D; &#x22;actual_qty_of_works&#x22; cell) — the work BASE for costs accounting.
        /// </summary>
        /// <value>Units actually returned from payments (&#x3D; &#x22;actual_qty_of_works&#x22; cell) — the work BASE for costs accounting.</value>
        [JsonPropertyName("paidQty")]
        public string PaidQty { get; set; }

        /// <summary>
        /// Invoice face quantity — SUM(payments.TotalInvoicedQty) (&#x3D; &#x22;workdone_by_enginner&#x22; cell); what retention is held against and what determines REMAINING.
        /// </summary>
        /// <value>Invoice face quantity — SUM(payments.TotalInvoicedQty) (&#x3D; &#x22;workdone_by_enginner&#x22; cell); what retention is held against and what determines REMAINING.</value>
        [JsonPropertyName("payableQty")]
        public string PayableQty { get; set; }

        /// <summary>
        /// Net payable paid — SUM(payments.Total).
        /// </summary>
        /// <value>Net payable paid — SUM(payments.Total).</value>
        [JsonPropertyName("paidNet")]
        public string PaidNet { get; set; }

        /// <summary>
        /// SUM(payments.RetentionHeld).
        /// </summary>
        /// <value>SUM(payments.RetentionHeld).</value>
        [JsonPropertyName("retentionHeld")]
        public string RetentionHeld { get; set; }

        /// <summary>
        /// Every payment granted under this agreement, in order (some MAY have a null PhotoBase64 — use the GET-one endpoint for one payment&#39;s photo).
        /// </summary>
        /// <value>Every payment granted under this agreement, in order (some MAY have a null PhotoBase64 — use the GET-one endpoint for one payment&#39;s photo).</value>
        [JsonPropertyName("payments")]
        public List<PieceworkPayment> Payments { get; set; }

        /// <summary>
        /// The linked BOQ line&#39;s OWN id when this agreement is the rate source for one (else null → advisory only).
        /// </summary>
        /// <value>The linked BOQ line&#39;s OWN id when this agreement is the rate source for one (else null → advisory only).</value>
        [JsonPropertyName("boqLineId")]
        public string? BoqLineId { get; set; }

        /// <summary>
        /// The linked line&#39;s client-chosen ItemCode — the BOQ-nav key (null when unlinked).
        /// </summary>
        /// <value>The linked line&#39;s client-chosen ItemCode — the BOQ-nav key (null when unlinked).</value>
        [JsonPropertyName("itemCode")]
        public string? ItemCode { get; set; }

        /// <summary>
        /// Where this agreement&#39;s work sits in the WBS — mirrored from its own BOQ line, else null.
        /// </summary>
        /// <value>Where this agreement&#39;s work sits in the WBS — mirrored from its own BOQ line, else null.</value>
        [JsonPropertyName("wbsNodeId")]
        public string? WbsNodeId { get; set; }

        /// <summary>
        /// Nullable bool — invoice side only.
        /// </summary>
        /// <value>Nullable bool — invoice side only.</value>
        [JsonPropertyName("manual")]
        public bool? Manual { get { return this.ManualOption.Value; } set { this.ManualOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of Manual
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ManualOption { get; private set; }

        /// <summary>
        /// Free text — invoice side only; both blank for an organic invoice.
        /// </summary>
        /// <value>Free text — invoice side only; both blank for an organic invoice.</value>
        [JsonPropertyName("manualText")]
        public string? ManualText { get { return this.ManualTextOption.Value; } set { this.ManualTextOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ManualText
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ManualTextOption { get; private set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Payments is appended as the list object, so its elements are not listed item by
            // item.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PieceworkAgreement {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  CrewName: ").Append(CrewName).Append("\n");
            sb.Append("  Trade: ").Append(Trade).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  RetentionPct: ").Append(RetentionPct).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  MeasuredQty: ").Append(MeasuredQty).Append("\n");
            sb.Append("  PaidQty: ").Append(PaidQty).Append("\n");
            sb.Append("  PayableQty: ").Append(PayableQty).Append("\n");
            sb.Append("  PaidNet: ").Append(PaidNet).Append("\n");
            sb.Append("  RetentionHeld: ").Append(RetentionHeld).Append("\n");
            sb.Append("  Payments: ").Append(Payments).Append("\n");
            sb.Append("  BoqLineId: ").Append(BoqLineId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  WbsNodeId: ").Append(WbsNodeId).Append("\n");
            sb.Append("  Manual: ").Append(Manual).Append("\n");
            sb.Append("  ManualText: ").Append(ManualText).Append("\n");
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
            // Rate (string) pattern
            Regex regexRate = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Rate and the three quantity fields accept an optional leading minus, digits, and an
            // optional fraction. "12.5000" and "-3" match; "1e5", ".5", "12." and "1,000" do not.
            // A null value is skipped rather than reported.
            if (Rate != null && !regexRate.Match(this.Rate).Success)
            {
                yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
            }

            // RetentionPct (double) maximum
            if (this.RetentionPct > (double)1)
            {
                // RetentionPct must lie within the closed range 0 to 1; 0.1 means a tenth of each
                // payment is withheld. Both ends are allowed.
                yield return new ValidationResult("Invalid value for RetentionPct, must be a value less than or equal to 1.", new [] { "RetentionPct" });
            }

            // RetentionPct (double) minimum
            if (this.RetentionPct < (double)0)
            {
                // The lower bound is checked separately, so one value can give only one of these
                // two results. NaN fails both comparisons and produces no result.
                yield return new ValidationResult("Invalid value for RetentionPct, must be a value greater than or equal to 0.", new [] { "RetentionPct" });
            }

            // MeasuredQty (string) pattern
            Regex regexMeasuredQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (MeasuredQty != null && !regexMeasuredQty.Match(this.MeasuredQty).Success)
            {
                yield return new ValidationResult("Invalid value for MeasuredQty, must match a pattern of " + regexMeasuredQty, new [] { "MeasuredQty" });
            }

            // PaidQty (string) pattern
            Regex regexPaidQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (PaidQty != null && !regexPaidQty.Match(this.PaidQty).Success)
            {
                yield return new ValidationResult("Invalid value for PaidQty, must match a pattern of " + regexPaidQty, new [] { "PaidQty" });
            }

            // PayableQty (string) pattern
            Regex regexPayableQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (PayableQty != null && !regexPayableQty.Match(this.PayableQty).Success)
            {
                yield return new ValidationResult("Invalid value for PayableQty, must match a pattern of " + regexPayableQty, new [] { "PayableQty" });
            }

            // PaidNet (string) pattern
            Regex regexPaidNet = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // PaidNet and RetentionHeld, like the rate and quantity fields, allow an optional
            // fraction. "1500" and "1500.0000" both match.
            if (PaidNet != null && !regexPaidNet.Match(this.PaidNet).Success)
            {
                yield return new ValidationResult("Invalid value for PaidNet, must match a pattern of " + regexPaidNet, new [] { "PaidNet" });
            }

            // RetentionHeld (string) pattern
            Regex regexRetentionHeld = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (RetentionHeld != null && !regexRetentionHeld.Match(this.RetentionHeld).Success)
            {
                yield return new ValidationResult("Invalid value for RetentionHeld, must match a pattern of " + regexRetentionHeld, new [] { "RetentionHeld" });
            }

            // Every rule is checked, and all failures come back together rather than stopping at
            // the first one.
            yield break;
        }
    }
}
