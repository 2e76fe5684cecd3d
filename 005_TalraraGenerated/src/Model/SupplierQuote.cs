#pragma warning disable CS8618

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SupplierQuote
    /// </summary>
    public class SupplierQuote : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SupplierQuote" /> class.
        /// </summary>
        [JsonConstructor]
        public SupplierQuote(string supplier, string rate, QuoteScope scope, DateOnly validUntil, string terms, double markupPct, bool expired)
        {
            Supplier = supplier;
            Rate = rate;
            Scope = scope;
            ValidUntil = validUntil;
            Terms = terms;
            MarkupPct = markupPct;
            Expired = expired;
        }
    
        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public QuoteScope Scope { get; set; }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [JsonPropertyName("supplier")]
        public string Supplier { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Gets or Sets ValidUntil
        /// </summary>
        [JsonPropertyName("validUntil")]
        public DateOnly ValidUntil { get; set; }

        /// <summary>
        /// Gets or Sets Terms
        /// </summary>
        [JsonPropertyName("terms")]
        public string Terms { get; set; }

        /// <summary>
        /// Gets or Sets MarkupPct
        /// </summary>
        [JsonPropertyName("markupPct")]
        public double MarkupPct { get; set; }

        /// <summary>
        /// Gets or Sets Expired
        /// </summary>
        [JsonPropertyName("expired")]
        public bool Expired { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class SupplierQuote {\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  ValidUntil: ").Append(ValidUntil).Append("\n");
            sb.Append("  Terms: ").Append(Terms).Append("\n");
            sb.Append("  MarkupPct: ").Append(MarkupPct).Append("\n");
            sb.Append("  Expired: ").Append(Expired).Append("\n");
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
            // Rate (string) pattern
            if (Rate != null)
            {
                // Rate must be a whole number in decimal digits with an optional leading minus,
                // such as "1500" or "-20"; "15.00", "+5" and "" all fail.
                Regex regexRate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // Match is called directly on Rate, so a null Rate is only skipped because of the
                // check above, and it is never reported as a validation error here.
                if (!regexRate.Match(this.Rate).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
                }
            }
            // Only Rate's format is checked; Supplier, Terms and MarkupPct are not range- or
            // length-checked here.
            yield break;
        }
    }
}
