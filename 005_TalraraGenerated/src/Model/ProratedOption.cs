using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ProratedOption
    /// </summary>
    public class ProratedOption : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProratedOption" /> class.
        /// </summary>
        /// <param name="projects">projects</param>
        /// <param name="pack">pack</param>
        /// <param name="singles">singles</param>
        /// <param name="amount">amount</param>
        [JsonConstructor]
        public ProratedOption(int projects, int pack, int singles, Option<string?> amount = default)
        {
            // The three counts are required constructor arguments, while amount defaults to an
            // unset Option so it is left out of the JSON.
            Projects = projects;
            Pack = pack;
            Singles = singles;
            // The Option is kept instead of a plain string so that "not sent" and "sent" stay
            // distinct when the object is written.
            AmountOption = amount;
        }

        /// <summary>
        /// projects
        /// </summary>
        [JsonPropertyName("projects")]
        public int Projects { get; set; }

        /// <summary>
        /// pack
        /// </summary>
        [JsonPropertyName("pack")]
        public int Pack { get; set; }

        /// <summary>
        /// singles
        /// </summary>
        [JsonPropertyName("singles")]
        public int Singles { get; set; }

        /// <summary>
        /// Used to track if the property is set in the request and if its value is null
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AmountOption { get; private set; }

        /// <summary>
        /// amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string? Amount { get { return this.AmountOption.Value; } set { this.AmountOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProratedOption {\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("  Pack: ").Append(Pack).Append("\n");
            sb.Append("  Singles: ").Append(Singles).Append("\n");
            // An unset or null Amount prints an empty value.
            sb.Append("  Amount: ").Append(Amount).Append("\n");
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
            // Projects (int) maximum
            if (this.Projects > (int)10000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Projects, must be a value less than or equal to 10000.", new [] { "Projects" });
            }

            // Projects (int) minimum
            if (this.Projects < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Projects, must be a value greater than or equal to 0.", new [] { "Projects" });
            }

            // Pack (int) minimum
            if (this.Pack < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Pack, must be a value greater than or equal to 0.", new [] { "Pack" });
            }

            // Singles (int) minimum
            if (this.Singles < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Singles, must be a value greater than or equal to 0.", new [] { "Singles" });
            }

            // An unset or null Amount is never checked against the pattern; only a set string must
            // hold whole digits.
            if (this.AmountOption.IsSet && this.Amount != null)
            {
                // Amount is kept as a string of digits with an optional leading minus, e.g.
                // "-1250", so values beyond the int and long range are not cut.
                System.Text.RegularExpressions.Regex amountRegex = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.Amount != null && !amountRegex.Match(this.Amount).Success)
                {
                    // The message includes the pattern text, because Regex.ToString returns the
                    // pattern.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, must match a pattern of " + amountRegex, new [] { "Amount" });
                }
            }
        }
    }
}
