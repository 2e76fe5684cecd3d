using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// An IPC ledger layer (prev, or current = prev + this, or cum = prev + cur); other_i interleaved only for other-type rates.
    /// </summary>
    public class IpcLayer : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcLayer" /> class.
        /// </summary>
        /// <param name="work"></param>
        /// <param name="retention"></param>
        /// <param name="advance"></param>
        /// <param name="tax"></param>
        /// <param name="net"></param>
        /// <param name="other"></param>
        /// <param name="others"></param>
        [JsonConstructor]
        public IpcLayer(string work, string retention, string advance, string tax, string net, Option<string?> other = default, Option<List<string?>?> others = default)
        {
            // No null or format check is made here. The integer pattern is only enforced when
            // Validate is run.
            Work = work;
            Retention = retention;
            Advance = advance;
            Tax = tax;
            Net = net;
            // The Option values are stored as given, so a layer read without "other" or "others"
            // keeps them unset instead of setting them to null.
            OtherOption = other;
            OthersOption = others;
        }

        /// <summary>
        /// Gets or Sets Work
        /// </summary>
        [JsonPropertyName("work")]
        public string Work { get; set; }

        /// <summary>
        /// Gets or Sets Retention
        /// </summary>
        [JsonPropertyName("retention")]
        public string Retention { get; set; }

        /// <summary>
        /// Gets or Sets Advance
        /// </summary>
        [JsonPropertyName("advance")]
        public string Advance { get; set; }

        /// <summary>
        /// Gets or Sets Tax
        /// </summary>
        [JsonPropertyName("tax")]
        public string Tax { get; set; }

        /// <summary>
        /// Gets or Sets Net
        /// </summary>
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// Used to track the state of Other
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> OtherOption { get; private set; }

        /// <summary>
        /// Other_i for validated other-items (omitted when none new)
        /// </summary>
        [JsonPropertyName("other")]
        public string? Other { get { return OtherOption.Value; } set { OtherOption = new(value); } }

        /// <summary>
        /// Used to track the state of Others
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string?>?> OthersOption { get; private set; }

        /// <summary>
        /// Other_i per validated other-item
        /// </summary>
        [JsonPropertyName("others")]
        public List<string?>? Others { get { return OthersOption.Value; } set { OthersOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Others is appended as the list object itself, so its items do not appear in this
            // text.
            var sb = new StringBuilder();
            sb.Append("class IpcLayer {\n");
            sb.Append("  Work: ").Append(Work).Append("\n");
            sb.Append("  Retention: ").Append(Retention).Append("\n");
            sb.Append("  Advance: ").Append(Advance).Append("\n");
            sb.Append("  Tax: ").Append(Tax).Append("\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
            sb.Append("  Other: ").Append(Other).Append("\n");
            sb.Append("  Others: ").Append(Others).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Work (string) pattern
            Regex regexWork = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Amounts are strings of whole numbers with an optional leading minus. For example,
            // "-1500" and "0" pass, while "12.50", "+3" and "" fail. A null Work is skipped here
            // and is not reported by this check.
            if (Work != null && !regexWork.Match(Work).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Work, must match a pattern of " + regexWork, new[] { "Work" });
            }

            // Retention (string) pattern
            Regex regexRetention = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Retention follows the same whole-number rule as Work, and null is skipped.
            if (Retention != null && !regexRetention.Match(Retention).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Retention, must match a pattern of " + regexRetention, new[] { "Retention" });
            }

            // Advance (string) pattern
            Regex regexAdvance = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Advance follows the same whole-number rule, and null is skipped.
            if (Advance != null && !regexAdvance.Match(Advance).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Advance, must match a pattern of " + regexAdvance, new[] { "Advance" });
            }

            // Tax (string) pattern
            Regex regexTax = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Tax follows the same whole-number rule, and null is skipped.
            if (Tax != null && !regexTax.Match(Tax).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Tax, must match a pattern of " + regexTax, new[] { "Tax" });
            }

            // Net (string) pattern
            Regex regexNet = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Net follows the same whole-number rule, and null is skipped.
            if (Net != null && !regexNet.Match(Net).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Net, must match a pattern of " + regexNet, new[] { "Net" });
            }

            // Other (string) pattern
            Regex regexOther = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Other is only checked when it holds a value. When it is unset or null, it produces
            // no result.
            if (OtherOption.Value != null && OtherOption.Value != null && !regexOther.Match(OtherOption.Value).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Other, must match a pattern of " + regexOther, new[] { "Other" });
            }

            // Every failing field yields its own result, so callers see all the bad amounts at
            // once rather than only the first.
            yield break;
        }
    }
}
