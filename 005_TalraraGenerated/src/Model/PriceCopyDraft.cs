using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

#nullable enable

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Draft for a new revision of an existing price.
    /// </summary>
    public partial class PriceCopyDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PriceCopyDraft" /> class.
        /// </summary>
        /// <param name="price">New price as a string — decimal, ≤ 12 chars.</param>
        /// <param name="effectiveOn">Effective date YYYY-MM-DD.</param>
        [JsonConstructor]
        public PriceCopyDraft(Option<string> price = default, Option<DateOnly?> effectiveOn = default)
        {
            PriceOption = price;
            EffectiveOnOption = effectiveOn;
        }

        /// <summary>
        /// New price as a string — decimal, ≤ 12 chars.
        /// </summary>
        /// <value>New price as a string — decimal, ≤ 12 chars.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PriceOption { get; private set; }

        /// <summary>
        /// New price as a string — decimal, ≤ 12 chars.
        /// </summary>
        /// <value>New price as a string — decimal, ≤ 12 chars.</value>
        [JsonPropertyName("price")]
        public string Price { get { return this.PriceOption.Value; } set { this.PriceOption = new Option<string>(value); } }

        /// <summary>
        /// Effective date YYYY-MM-DD.
        /// </summary>
        /// <value>Effective date YYYY-MM-DD.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> EffectiveOnOption { get; private set; }

        /// <summary>
        /// Effective date YYYY-MM-DD.
        /// </summary>
        /// <value>Effective date YYYY-MM-DD.</value>
        [JsonPropertyName("effectiveOn")]
        public DateOnly? EffectiveOn { get { return this.EffectiveOnOption.Value; } set { this.EffectiveOnOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceCopyDraft {\n");
            sb.Append("  Price: ").Append(Price).Append("\n");
            sb.Append("  EffectiveOn: ").Append(EffectiveOn).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            if (this.Price != null)
            {
                // The message says "less than 12", but a length of exactly 12 passes this check.
                if (this.Price.Length > 12)
                {
                    yield return new ValidationResult("Invalid value for Price, length must be less than 12.", new [] { "Price" });
                }
            }

            // Price must be 1 to 12 ASCII-range digits with no sign or separator. For example,
            // "1500" passes, while "15.00" and "" fail.
            if (this.PriceOption.Value != null)
            {
                Regex regex = new Regex(@"^\d{1,12}$", RegexOptions.CultureInvariant);
                // The null test is repeated inside the block, so the pattern is only ever run on a
                // value that is present.
                if (this.PriceOption.Value != null && !regex.Match(this.PriceOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Price, must match a pattern of " + regex, new [] { "Price" });
                }
            }
        }
    }
}
