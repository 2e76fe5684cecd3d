/*
 * Holds the inputs for a final account calculation: a handover date, a defects liability period in
 * days and a handover release percentage, plus four optional delay and note values. Each optional
 * value lives in an Option. Its public property reads the Option's Value, and its setter replaces
 * it with a set Option, so the JSON converter can tell a value never given from one set to null.
 * Validate checks ranges, lengths and a digit pattern lazily, and it reports every failed rule,
 * not just the first.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Final account calculation inputs. The first three fields are required; the four delay-clause fields are optional.
    /// </summary>
    public class FinalAccountDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalAccountDraft" /> class.
        /// </summary>
        /// <param name="handoverOn">handoverOn</param>
        /// <param name="dlpDays">dlpDays</param>
        /// <param name="handoverReleasePct">handoverReleasePct</param>
        /// <param name="delayDays">delayDays</param>
        /// <param name="delayPerDay">delayPerDay</param>
        /// <param name="delayCapPct">delayCapPct</param>
        /// <param name="note">note</param>
        [JsonConstructor]
        public FinalAccountDraft(DateOnly handoverOn, int dlpDays, double handoverReleasePct, Option<int?> delayDays = default, Option<string> delayPerDay = default, Option<double?> delayCapPct = default, Option<string> note = default)
        {
            // The three required inputs are stored as given. No range check happens here; the
            // ranges are only tested in Validate.
            HandoverOn = handoverOn;
            DlpDays = dlpDays;
            HandoverReleasePct = handoverReleasePct;
            // Optional arguments are kept as Options. A default argument stays unset, while an
            // explicit Option holding null counts as set.
            DelayDaysOption = delayDays;
            DelayPerDayOption = delayPerDay;
            DelayCapPctOption = delayCapPct;
            NoteOption = note;
        }

        /// <summary>
        /// Handover To Operation Date
        /// </summary>

        [JsonPropertyName("handoverOn")]
        public DateOnly HandoverOn { get; set; }

        /// <summary>
        /// Defects Liability Period Days
        /// </summary>

        [JsonPropertyName("dlpDays")]
        public int DlpDays { get; set; }

        /// <summary>
        /// Handover Release Pct
        /// </summary>

        [JsonPropertyName("handoverReleasePct")]
        public double HandoverReleasePct { get; set; }

        /// <summary>
        /// Defines DelayDays
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DelayDaysOption { get; private set; }

        /// <summary>
        /// Delay Days
        /// </summary>
        [JsonPropertyName("delayDays")]
        public int? DelayDays { get { return this.DelayDaysOption.Value; } set { this.DelayDaysOption = new Option<int?>(value); } }

        /// <summary>
        /// Defines DelayPerDay
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> DelayPerDayOption { get; private set; }

        /// <summary>
        /// Delay Per Day
        /// </summary>
        [JsonPropertyName("delayPerDay")]
        public string DelayPerDay { get { return this.DelayPerDayOption.Value; } set { this.DelayPerDayOption = new Option<string>(value); } }

        /// <summary>
        /// Defines DelayCapPct
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> DelayCapPctOption { get; private set; }

        /// <summary>
        /// Delay Cap Percentage
        /// </summary>
        [JsonPropertyName("delayCapPct")]
        public double? DelayCapPct { get { return this.DelayCapPctOption.Value; } set { this.DelayCapPctOption = new Option<double?>(value); } }

        /// <summary>
        /// Defines Note
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NoteOption { get; private set; }

        /// <summary>
        /// Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note { get { return this.NoteOption.Value; } set { this.NoteOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class FinalAccountDraft {\n");
            // The DateOnly is appended with its default ToString, which follows the current
            // culture, unlike the fixed invariant format the JSON converter writes.
            sb.Append("  HandoverOn: ").Append(HandoverOn).Append("\n");
            sb.Append("  DlpDays: ").Append(DlpDays).Append("\n");
            sb.Append("  HandoverReleasePct: ").Append(HandoverReleasePct).Append("\n");
            // An optional value that is null appends nothing, so the line ends right after the
            // label.
            sb.Append("  DelayDays: ").Append(DelayDays).Append("\n");
            sb.Append("  DelayPerDay: ").Append(DelayPerDay).Append("\n");
            sb.Append("  DelayCapPct: ").Append(DelayCapPct).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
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
            // DlpDays must lie in 0 to 1095 inclusive: 1095 passes, and 1096 yields one result.
            // Each rule is tested on its own, so several results can come from one enumeration.
            if (this.DlpDays > (int)1095)
            {
                yield return new ValidationResult("Invalid value for DlpDays, must be a value less than or equal to 1095.", new[] { "DlpDays" });
            }

            // A single value can fail at most one of the two bounds.
            if (this.DlpDays < (int)0)
            {
                yield return new ValidationResult("Invalid value for DlpDays, must be a value greater than or equal to 0.", new[] { "DlpDays" });
            }

            // HandoverReleasePct is a percentage from 0 to 100 inclusive: 100 passes, and 100.5
            // yields one result.
            if (this.HandoverReleasePct > (double)100)
            {
                yield return new ValidationResult("Invalid value for HandoverReleasePct, must be a value less than or equal to 100.", new[] { "HandoverReleasePct" });
            }

            if (this.HandoverReleasePct < (double)0)
            {
                yield return new ValidationResult("Invalid value for HandoverReleasePct, must be a value greater than or equal to 0.", new[] { "HandoverReleasePct" });
            }

            // Only set values are checked. A DelayDays set to null also passes, because the lifted
            // comparison with null is false.
            if (this.DelayDaysOption.IsSet && this.DelayDays > (int?)36500)
            {
                yield return new ValidationResult("Invalid value for DelayDays, must be a value less than or equal to 36500.", new[] { "DelayDays" });
            }

            if (this.DelayDaysOption.IsSet && this.DelayDays < (int?)0)
            {
                yield return new ValidationResult("Invalid value for DelayDays, must be a value greater than or equal to 0.", new[] { "DelayDays" });
            }

            // Only a length over 16 fails, so exactly 16 is allowed. That is also the longest
            // string the pattern below can match: a minus sign plus 15 digits.
            if (this.DelayPerDay != null && this.DelayPerDay.Length > 16)
            {
                yield return new ValidationResult("Invalid value for DelayPerDay, length must be less than 16.", new[] { "DelayPerDay" });
            }

            {
                // Built each time the results are enumerated. The pattern accepts an optional
                // leading minus and 1 to 15 digits with nothing else: "-250" matches, while
                // "12.50", "+5" and an empty string do not. A 17-digit string fails both this rule
                // and the length rule.
                Regex regexDelayPerDay = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
                if (this.DelayPerDay != null && !regexDelayPerDay.Match(this.DelayPerDay).Success)
                {
                    yield return new ValidationResult("Invalid value for DelayPerDay, must match a pattern of " + regexDelayPerDay, new[] { "DelayPerDay" });
                }
            }

            // DelayCapPct, when set, must lie between 0 and 100 inclusive, the same range as
            // HandoverReleasePct.
            if (this.DelayCapPctOption.IsSet && this.DelayCapPct > (double?)100)
            {
                yield return new ValidationResult("Invalid value for DelayCapPct, must be a value less than or equal to 100.", new[] { "DelayCapPct" });
            }

            if (this.DelayCapPctOption.IsSet && this.DelayCapPct < (double?)0)
            {
                yield return new ValidationResult("Invalid value for DelayCapPct, must be a value greater than or equal to 0.", new[] { "DelayCapPct" });
            }

            // Note may be up to 500 characters long. A null note is not checked.
            if (this.Note != null && this.Note.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Note, length must be less than 500.", new[] { "Note" });
            }
        }
    }
}
