using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Dashboard
    /// </summary>
    public class Dashboard : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Dashboard" /> class.
        /// </summary>
        /// <param name="projectId">projectId (required).</param>
        /// <param name="asOf">asOf (required).</param>
        /// <param name="certifiedValue">certifiedValue (required).</param>
        /// <param name="actualCost">actualCost (required).</param>
        /// <param name="marginValue">marginValue (required).</param>
        /// <param name="marginPct">marginPct (required).</param>
        /// <param name="bidMarginPct">bidMarginPct (required).</param>
        /// <param name="progressPct">progressPct (required).</param>
        /// <param name="plannedPct">plannedPct (required).</param>
        /// <param name="retention">retention (required).</param>
        /// <param name="collected">collected (required).</param>
        /// <param name="outstanding">outstanding (required).</param>
        /// <param name="plannedCurve">plannedCurve (required).</param>
        /// <param name="actualCurve">actualCurve (required).</param>
        /// <param name="curveLabels">curveLabels (required).</param>
        /// <param name="breach">breach.</param>
        /// <param name="costKnown">costKnown (optional, default to false).</param>
        /// <param name="planKnown">planKnown (optional, default to false).</param>
        /// <param name="advanceRecovered">advanceRecovered (optional).</param>
        [JsonConstructor]
        public Dashboard(string projectId, DateTimeOffset asOf, string certifiedValue, string actualCost, string marginValue, double marginPct, double bidMarginPct, double progressPct, double plannedPct, string retention, string collected, string outstanding, List<double> plannedCurve, List<double> actualCurve, List<string> curveLabels, Breach breach = default, Option<bool?> costKnown = default, Option<bool?> planKnown = default, Option<string?> advanceRecovered = default)
        {
            // The required values are stored exactly as given; nulls and malformed amounts are not
            // rejected here and surface only through Validate.
            ProjectId = projectId;
            AsOf = asOf;
            CertifiedValue = certifiedValue;
            ActualCost = actualCost;
            MarginValue = marginValue;
            MarginPct = marginPct;
            BidMarginPct = bidMarginPct;
            ProgressPct = progressPct;
            PlannedPct = plannedPct;
            Retention = retention;
            Collected = collected;
            Outstanding = outstanding;
            PlannedCurve = plannedCurve;
            ActualCurve = actualCurve;
            CurveLabels = curveLabels;

            // Breach is required in the parameter list only by position; when omitted it takes the
            // default of Breach.
            Breach = breach;
            // An omitted flag leaves its Option unset, which is distinct from a flag explicitly
            // set to null or false.
            CostKnownOption = costKnown;
            PlanKnownOption = planKnown;
            AdvanceRecoveredOption = advanceRecovered;
        }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets AsOf
        /// </summary>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Gets or Sets CertifiedValue
        /// </summary>
        [JsonPropertyName("certifiedValue")]
        public string CertifiedValue { get; set; }

        /// <summary>
        /// Gets or Sets ActualCost
        /// </summary>
        [JsonPropertyName("actualCost")]
        public string ActualCost { get; set; }

        /// <summary>
        /// Gets or Sets MarginValue
        /// </summary>
        [JsonPropertyName("marginValue")]
        public string MarginValue { get; set; }

        /// <summary>
        /// Gets or Sets MarginPct
        /// </summary>
        [JsonPropertyName("marginPct")]
        public double MarginPct { get; set; }

        /// <summary>
        /// Gets or Sets BidMarginPct
        /// </summary>
        [JsonPropertyName("bidMarginPct")]
        public double BidMarginPct { get; set; }

        /// <summary>
        /// Gets or Sets ProgressPct
        /// </summary>
        [JsonPropertyName("progressPct")]
        public double ProgressPct { get; set; }

        /// <summary>
        /// Gets or Sets PlannedPct
        /// </summary>
        [JsonPropertyName("plannedPct")]
        public double PlannedPct { get; set; }

        /// <summary>
        /// Gets or Sets Retention
        /// </summary>
        [JsonPropertyName("retention")]
        public string Retention { get; set; }

        /// <summary>
        /// Gets or Sets Collected
        /// </summary>
        [JsonPropertyName("collected")]
        public string Collected { get; set; }

        /// <summary>
        /// Gets or Sets Outstanding
        /// </summary>
        [JsonPropertyName("outstanding")]
        public string Outstanding { get; set; }

        /// <summary>
        /// Gets or Sets PlannedCurve
        /// </summary>
        [JsonPropertyName("plannedCurve")]
        public List<double> PlannedCurve { get; set; }

        /// <summary>
        /// Gets or Sets ActualCurve
        /// </summary>
        [JsonPropertyName("actualCurve")]
        public List<double> ActualCurve { get; set; }

        /// <summary>
        /// Gets or Sets CurveLabels
        /// </summary>
        [JsonPropertyName("curveLabels")]
        public List<string> CurveLabels { get; set; }

        /// <summary>
        /// Gets or Sets CostKnown
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> CostKnownOption { get; private set; }
        /// <summary>
        /// The setter always marks the option as set, even when the value assigned is null.
        /// </summary>
        [JsonPropertyName("costKnown")]
        public bool? CostKnown { get { return this.CostKnownOption.Value; } set { this.CostKnownOption = new Option<bool?>(value); } }

        /// <summary>
        /// Gets or Sets PlanKnown
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> PlanKnownOption { get; private set; }
        /// <summary>
        /// As with CostKnown, any assignment marks the option as set, including null.
        /// </summary>
        [JsonPropertyName("planKnown")]
        public bool? PlanKnown { get { return this.PlanKnownOption.Value; } set { this.PlanKnownOption = new Option<bool?>(value); } }

        /// <summary>
        /// Gets or Sets AdvanceRecovered
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AdvanceRecoveredOption { get; private set; }
        /// <summary>
        /// As with the flags above, assigning here marks the option as set even when the value is
        /// null.
        /// </summary>
        [JsonPropertyName("advanceRecovered")]
        public string? AdvanceRecovered { get { return this.AdvanceRecoveredOption.Value; } set { this.AdvanceRecoveredOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Dashboard {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  CertifiedValue: ").Append(CertifiedValue).Append("\n");
            sb.Append("  ActualCost: ").Append(ActualCost).Append("\n");
            sb.Append("  MarginValue: ").Append(MarginValue).Append("\n");
            sb.Append("  MarginPct: ").Append(MarginPct).Append("\n");
            sb.Append("  BidMarginPct: ").Append(BidMarginPct).Append("\n");
            sb.Append("  ProgressPct: ").Append(ProgressPct).Append("\n");
            sb.Append("  PlannedPct: ").Append(PlannedPct).Append("\n");
            sb.Append("  Retention: ").Append(Retention).Append("\n");
            sb.Append("  Collected: ").Append(Collected).Append("\n");
            sb.Append("  Outstanding: ").Append(Outstanding).Append("\n");
            // The curve lists are appended with their own ToString, so the output shows the list
            // type and not the values it holds.
            sb.Append("  PlannedCurve: ").Append(PlannedCurve).Append("\n");
            sb.Append("  ActualCurve: ").Append(ActualCurve).Append("\n");
            sb.Append("  CurveLabels: ").Append(CurveLabels).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("  CostKnown: ").Append(CostKnown).Append("\n");
            sb.Append("  PlanKnown: ").Append(PlanKnown).Append("\n");
            sb.Append("  AdvanceRecovered: ").Append(AdvanceRecovered).Append("\n");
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
            // A null ProjectId passes this check; the rule only rejects an empty string.
            if (ProjectId != null && ProjectId.Length < 1)
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });

            // CertifiedValue (string) pattern
            Regex regexCertifiedValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Null is skipped rather than reported, so a missing required amount produces no
            // validation error.
            if (CertifiedValue != null && !regexCertifiedValue.Match(this.CertifiedValue).Success)
            {
                yield return new ValidationResult("Invalid value for CertifiedValue, must match a pattern of " + regexCertifiedValue, new [] { "CertifiedValue" });
            }

            // ActualCost (string) pattern
            Regex regexActualCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (ActualCost != null && !regexActualCost.Match(this.ActualCost).Success)
            {
                yield return new ValidationResult("Invalid value for ActualCost, must match a pattern of " + regexActualCost, new [] { "ActualCost" });
            }

            // MarginValue (string) pattern
            Regex regexMarginValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (MarginValue != null && !regexMarginValue.Match(this.MarginValue).Success)
            {
                yield return new ValidationResult("Invalid value for MarginValue, must match a pattern of " + regexMarginValue, new [] { "MarginValue" });
            }

            // Retention (string) pattern
            Regex regexRetention = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (Retention != null && !regexRetention.Match(this.Retention).Success)
            {
                yield return new ValidationResult("Invalid value for Retention, must match a pattern of " + regexRetention, new [] { "Retention" });
            }

            // Collected (string) pattern
            Regex regexCollected = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (Collected != null && !regexCollected.Match(this.Collected).Success)
            {
                yield return new ValidationResult("Invalid value for Collected, must match a pattern of " + regexCollected, new [] { "Collected" });
            }

            // Outstanding (string) pattern
            Regex regexOutstanding = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (Outstanding != null && !regexOutstanding.Match(this.Outstanding).Success)
            {
                yield return new ValidationResult("Invalid value for Outstanding, must match a pattern of " + regexOutstanding, new [] { "Outstanding" });
            }

            // AdvanceRecovered (string) pattern
            Regex regexAdvanceRecovered = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Uses the option's value directly; an unset or null AdvanceRecovered is not
            // validated.
            if (this.AdvanceRecoveredOption.Value != null && !regexAdvanceRecovered.Match(this.AdvanceRecoveredOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for AdvanceRecovered, must match a pattern of " + regexAdvanceRecovered, new [] { "AdvanceRecovered" });
            }

            // Every rule is evaluated, so all failing fields are reported together rather than
            // only the first.
            yield break;
        }
    }
}
