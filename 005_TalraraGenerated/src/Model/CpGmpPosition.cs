/*
 * Holds one GMP position: the gmp amount and three other amounts (over, feeCut, nonReimbursable)
 * carried as strings of whole numbers, scope and overrun-rule enums, a used ratio, an integer
 * warning, a blocked flag and an optional text. Instances are built either directly or through the
 * JSON constructor, which the JSON converter calls with all ten values. Validation through
 * IValidatableObject checks only that the four amount strings are optionally signed integers, and
 * ToString prints every property on its own line.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using ValidationContext = System.ComponentModel.DataAnnotations.ValidationContext;
using ValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// CpGmpPosition
    /// </summary>
    public class CpGmpPosition : IValidatableObject
    {


        /// <summary>
        /// Marks this as the constructor System.Text.Json binds to; text defaults to null, so a
        /// caller may omit it, while the converter always passes it explicitly.
        /// </summary>
        [JsonConstructor]
        public CpGmpPosition(string gmp, CpGmpScope scope, CpOverrunRule overrunRule, double usedRatio, int warning, string over, string feeCut, string nonReimbursable, bool blocked, string text = default)
        {
            // No argument checks happen here: null strings are stored as given, then skipped by
            // Validate and rejected only when the converter writes the object.
            Gmp = gmp;
            Scope = scope;
            OverrunRule = overrunRule;
            UsedRatio = usedRatio;
            Warning = warning;
            Over = over;
            FeeCut = feeCut;
            NonReimbursable = nonReimbursable;
            Blocked = blocked;
            Text = text;
        }

        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public CpGmpScope Scope { get; set; }

        /// <summary>
        /// Gets or Sets OverrunRule
        /// </summary>
        [JsonPropertyName("overrunRule")]
        public CpOverrunRule OverrunRule { get; set; }

        /// <summary>
        /// Gets or Sets Gmp
        /// </summary>
        [JsonPropertyName("gmp")]
        public string Gmp { get; set; }

        /// <summary>
        /// Gets or Sets UsedRatio
        /// </summary>
        [JsonPropertyName("usedRatio")]
        public double UsedRatio { get; set; }

        /// <summary>
        /// Gets or Sets Warning
        /// </summary>
        [JsonPropertyName("warning")]
        public int Warning { get; set; }

        /// <summary>
        /// Gets or Sets Over
        /// </summary>
        [JsonPropertyName("over")]
        public string Over { get; set; }

        /// <summary>
        /// Gets or Sets FeeCut
        /// </summary>
        [JsonPropertyName("feeCut")]
        public string FeeCut { get; set; }

        /// <summary>
        /// Gets or Sets NonReimbursable
        /// </summary>
        [JsonPropertyName("nonReimbursable")]
        public string NonReimbursable { get; set; }

        /// <summary>
        /// Gets or Sets Blocked
        /// </summary>
        [JsonPropertyName("blocked")]
        public bool Blocked { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Properties are listed in constructor order rather than declaration order; a null
            // string appends nothing, so it shows as an empty value, and UsedRatio is formatted
            // with the current culture.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpGmpPosition {\n");
            sb.Append("  Gmp: ").Append(Gmp).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  OverrunRule: ").Append(OverrunRule).Append("\n");
            sb.Append("  UsedRatio: ").Append(UsedRatio).Append("\n");
            sb.Append("  Warning: ").Append(Warning).Append("\n");
            sb.Append("  Over: ").Append(Over).Append("\n");
            sb.Append("  FeeCut: ").Append(FeeCut).Append("\n");
            sb.Append("  NonReimbursable: ").Append(NonReimbursable).Append("\n");
            sb.Append("  Blocked: ").Append(Blocked).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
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
            // Gmp (string) pattern
            if (Gmp != null)
            { 
                // The pattern accepts an optional minus sign followed by digits only, so "-120"
                // and "0" pass while "1.5", "+3" and "" fail; a null Gmp is not checked at all.
                Regex regexGmp = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexGmp.Match(Gmp).Success)
                {
                    // Because this method is an iterator, results are produced lazily, and the
                    // four checks are independent, so one call can yield up to four failures.
                    yield return new ValidationResult("Invalid value for Gmp, must match a pattern of " + regexGmp, new [] { "Gmp" });
                }
            }

            // Over (string) pattern
            if (Over != null)
            { 
                // The same signed-integer rule applies to Over, with a new Regex built on each
                // validation.
                Regex regexOver = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexOver.Match(Over).Success)
                {
                    yield return new ValidationResult("Invalid value for Over, must match a pattern of " + regexOver, new [] { "Over" });
                }
            }

            // FeeCut (string) pattern
            if (FeeCut != null)
            { 
                // FeeCut follows the same rule; an empty string fails because at least one digit
                // is required.
                Regex regexFeeCut = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexFeeCut.Match(FeeCut).Success)
                {
                    yield return new ValidationResult("Invalid value for FeeCut, must match a pattern of " + regexFeeCut, new [] { "FeeCut" });
                }
            }

            // NonReimbursable (string) pattern
            if (NonReimbursable != null)
            { 
                // NonReimbursable is the last pattern check; Scope, OverrunRule, UsedRatio,
                // Warning, Blocked and Text are never validated.
                Regex regexNonReimbursable = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexNonReimbursable.Match(NonReimbursable).Success)
                {
                    yield return new ValidationResult("Invalid value for NonReimbursable, must match a pattern of " + regexNonReimbursable, new [] { "NonReimbursable" });
                }
            }
        }
    }
}
