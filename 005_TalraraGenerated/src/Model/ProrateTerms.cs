/*
 * Holds one set of proration figures: four whole-number counts, two signed integer amounts carried
 * as digit strings, and the end of the period as a date-time offset. The JSON constructor only
 * assigns the seven values, so nothing is checked when an instance is built. The range and pattern
 * rules live in Validate and produce results only when a caller enumerates them. ToString gives a
 * multi-line text dump of every property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ProrateTerms
    /// </summary>
    public class ProrateTerms : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProrateTerms" /> class.
        /// </summary>
        /// <param name="fullMonths">fullMonths</param>
        /// <param name="days">days</param>
        /// <param name="cycleDays">cycleDays</param>
        /// <param name="totalDays">totalDays</param>
        /// <param name="before">before</param>
        /// <param name="after">after</param>
        /// <param name="periodEnd">periodEnd</param>
        [JsonConstructor]
        public ProrateTerms(int fullMonths, int days, int cycleDays, int totalDays, string before, string after, DateTimeOffset periodEnd)
        {
            // Values are stored exactly as passed, with no range or null checks, so an instance
            // with Days of 0 or a null Before can exist until Validate is enumerated.
            FullMonths = fullMonths;
            Days = days;
            CycleDays = cycleDays;
            TotalDays = totalDays;
            Before = before;
            After = after;
            PeriodEnd = periodEnd;
        }

        /// <summary>
        /// fullMonths
        /// </summary>
        /// <value>fullMonths</value>
        [JsonPropertyName("fullMonths")]
        public int FullMonths { get; set; }

        /// <summary>
        /// days
        /// </summary>
        /// <value>days</value>
        [JsonPropertyName("days")]
        public int Days { get; set; }

        /// <summary>
        /// cycleDays
        /// </summary>
        /// <value>cycleDays</value>
        [JsonPropertyName("cycleDays")]
        public int CycleDays { get; set; }

        /// <summary>
        /// totalDays
        /// </summary>
        /// <value>totalDays</value>
        [JsonPropertyName("totalDays")]
        public int TotalDays { get; set; }

        /// <summary>
        /// before
        /// </summary>
        /// <value>before</value>
        [JsonPropertyName("before")]
        public string Before { get; set; }

        /// <summary>
        /// after
        /// </summary>
        /// <value>after</value>
        [JsonPropertyName("after")]
        public string After { get; set; }

        /// <summary>
        /// periodEnd
        /// </summary>
        /// <value>periodEnd</value>
        [JsonPropertyName("periodEnd")]
        public DateTimeOffset PeriodEnd { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProrateTerms {\n");
            sb.Append("  FullMonths: ").Append(FullMonths).Append("\n");
            sb.Append("  Days: ").Append(Days).Append("\n");
            sb.Append("  CycleDays: ").Append(CycleDays).Append("\n");
            sb.Append("  TotalDays: ").Append(TotalDays).Append("\n");
            // A null Before or After appends nothing, leaving just the label on that line.
            sb.Append("  Before: ").Append(Before).Append("\n");
            sb.Append("  After: ").Append(After).Append("\n");
            // PeriodEnd is appended through its default ToString, so this text follows the current
            // culture rather than the fixed format the JSON converter writes.
            sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append("\n");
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
            // FullMonths (int) minimum
            if (this.FullMonths < (int)0)
            {
                // Because Validate is an iterator, each rule runs only as results are enumerated,
                // and every failing rule yields its own result, so one instance can report
                // several. FullMonths may be 0; only negative values fail here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FullMonths, must be a value greater than or equal to 0.", new [] { "FullMonths" });
            }

            // Days (int) minimum
            if (this.Days < (int)1)
            {
                // Days, CycleDays and TotalDays must be at least 1, so a value of 0 is reported
                // for these three while the same 0 passes for FullMonths.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Days, must be a value greater than or equal to 1.", new [] { "Days" });
            }

            // CycleDays (int) minimum
            if (this.CycleDays < (int)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CycleDays, must be a value greater than or equal to 1.", new [] { "CycleDays" });
            }

            // TotalDays (int) minimum
            if (this.TotalDays < (int)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TotalDays, must be a value greater than or equal to 1.", new [] { "TotalDays" });
            }

            // A null Before yields no result at all; only a non-null string is held to the
            // pattern.
            if (this.Before != null)
            {
                // The pattern takes an optional leading minus followed by one or more digits and
                // nothing else, so "-42" and "0" pass while "", "+5", "4.5" and " 7" each fail.
                System.Text.RegularExpressions.Regex beforeRegex = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!beforeRegex.Match(this.Before).Success)
                {
                    // Concatenating the Regex calls its ToString, which returns the pattern, so
                    // the message shows the pattern text.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Before, must match a pattern of " + beforeRegex, new [] { "Before" });
                }
            }

            // After follows the same rule as Before: it is skipped when null and otherwise matched
            // against the same signed-digits pattern, built afresh on each enumeration.
            if (this.After != null)
            {
                System.Text.RegularExpressions.Regex afterRegex = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!afterRegex.Match(this.After).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for After, must match a pattern of " + afterRegex, new [] { "After" });
                }
            }
        }
    }
}
