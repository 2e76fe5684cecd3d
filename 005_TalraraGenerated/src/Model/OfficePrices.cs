using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Suggested Office 365 pricing from a public sampling source, per user per month. Populated only when an Office 365 frame applies; omitted otherwise. Advisory, not a quote.
    /// </summary>
    public class OfficePrices : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficePrices" /> class.
        /// </summary>
        [JsonConstructor]
        public OfficePrices(string seat, string pack, string single, bool quoted)
        {
            // The prices stay strings so whole minor-unit amounts keep their exact digits. The
            // digit pattern is checked only during validation.
            Seat = seat;
            Pack = pack;
            Single = single;
            Quoted = quoted;
        }
        
        /// <summary>
        /// Whole minor units per user per month for a qualifying seat tier (Business Standard) — advisory sampling
        /// </summary>
        /// <value>Whole minor units per user per month for a qualifying seat tier (Business Standard) — advisory sampling</value>
        [JsonPropertyName("seat")]
        public string Seat { get; set; }

        /// <summary>
        /// Whole minor units per user per month for a block-of-seats pack (E3/E5/F3) — advisory sampling
        /// </summary>
        /// <value>Whole minor units per user per month for a block-of-seats pack (E3/E5/F3) — advisory sampling</value>
        [JsonPropertyName("pack")]
        public string Pack { get; set; }

        /// <summary>
        /// Whole minor units per user per month for a per-project single license (Access) — advisory sampling
        /// </summary>
        /// <value>Whole minor units per user per month for a per-project single license (Access) — advisory sampling</value>
        [JsonPropertyName("single")]
        public string Single { get; set; }

        /// <summary>
        /// Always false for Talrara continuous pricing — scope is advisory, not a quote
        /// </summary>
        /// <value>Always false for Talrara continuous pricing — scope is advisory, not a quote</value>
        [JsonPropertyName("quoted")]
        public bool Quoted { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OfficePrices {\n");
            sb.Append("  Seat: ").Append(Seat).Append("\n");
            sb.Append("  Pack: ").Append(Pack).Append("\n");
            sb.Append("  Single: ").Append(Single).Append("\n");
            sb.Append("  Quoted: ").Append(Quoted).Append("\n");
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
            // A null price is skipped in validation. It is rejected as a required value by the
            // converter.
            if (Seat != null)
            {
                // The pattern allows an optional leading minus and one or more digits. For
                // example, "1250" and "-3" pass, while "12.50", "" and "+5" fail.
                Regex regexSeat = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexSeat.Match(Seat).Success)
                {
                    yield return new ValidationResult("Invalid value for Seat, must match a pattern of " + regexSeat, new [] { "Seat" });
                }
            }

            if (Pack != null)
            {
                // This uses the same integer-only pattern as Seat and builds a fresh Regex on each
                // validation.
                Regex regexPack = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexPack.Match(Pack).Success)
                {
                    yield return new ValidationResult("Invalid value for Pack, must match a pattern of " + regexPack, new [] { "Pack" });
                }
            }

            if (Single != null)
            {
                // This uses the same integer-only pattern as Seat and Pack.
                Regex regexSingle = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexSingle.Match(Single).Success)
                {
                    yield return new ValidationResult("Invalid value for Single, must match a pattern of " + regexSingle, new [] { "Single" });
                }
            }
        }
    }
}
