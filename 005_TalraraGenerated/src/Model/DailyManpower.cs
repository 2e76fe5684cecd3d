/*
 * Models one trade's labour line in a daily log: a trade key and label, a headcount and optional
 * hours. Hours sits in an Option wrapper, so hours that were never given stay distinct from hours
 * set explicitly, even to null. The constructor and setters accept any value; range, length and
 * pattern checks run only when a caller invokes validation through IValidatableObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;
using OpenAPIClientUtils = Talrara.Generated.Client.ClientUtils;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// DailyManpower
    /// </summary>
    public class DailyManpower : IValidatableObject
    {
        /// <summary>
        /// Only hours has a default, an unset Option, so an entry built without it has
        /// HoursOption.IsSet false; the other three arguments must always be passed.
        /// </summary>
        [JsonConstructor]
        public DailyManpower(string tradeKey, string tradeLabel, int headcount, Option<string> hours = default)
        {
            TradeKey = tradeKey;
            TradeLabel = tradeLabel;
            Headcount = headcount;
            HoursOption = hours;
        }

        /// <summary>
        /// Gets or Sets TradeKey
        /// </summary>
        [JsonPropertyName("tradeKey")]
        public string TradeKey { get; set; }

        /// <summary>
        /// Gets or Sets TradeLabel
        /// </summary>
        [JsonPropertyName("tradeLabel")]
        public string TradeLabel { get; set; }

        /// <summary>
        /// Direct headcount stated by the GC.
        /// </summary>
        /// <value>Direct headcount stated by the GC.</value>
        [JsonPropertyName("headcount")]
        public int Headcount { get; set; }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> HoursOption { get; private set; }

        /// <summary>
        /// Reading returns the wrapped value, which is null when unset; any assignment, null
        /// included, marks the option as set.
        /// </summary>
        [JsonPropertyName("hours")]
        public string Hours { get { return this.HoursOption.Value; } set { this.HoursOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DailyManpower {\n");
            sb.Append("  TradeKey: ").Append(TradeKey).Append("\n");
            sb.Append("  TradeLabel: ").Append(TradeLabel).Append("\n");
            sb.Append("  Headcount: ").Append(Headcount).Append("\n");
            sb.Append("  Hours: ").Append(Hours).Append("\n");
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
            // TradeKey (string) maxLength
            if (this.TradeKey != null && this.TradeKey.Length > 60)
            {
                // The test is "longer than 60", so a key of exactly 60 characters passes and 61 or
                // more is reported.
                yield return new ValidationResult("Invalid value for TradeKey, length must be less than 60.", [ "TradeKey" ]);
            }

            // TradeLabel (string) maxLength
            if (this.TradeLabel != null && this.TradeLabel.Length > 120)
            {
                yield return new ValidationResult("Invalid value for TradeLabel, length must be less than 120.", [ "TradeLabel" ]);
            }

            // Headcount (int) maximum
            if (Headcount > (int)2000)
            {
                // Together with the next check this keeps headcount within 0 to 2000 inclusive; a
                // single value can fail at most one of the two.
                yield return new ValidationResult("Invalid value for Headcount, must be a value less than or equal to 2000.", [ "Headcount" ]);
            }

            // Headcount (int) minimum
            if (Headcount < (int)0)
            {
                yield return new ValidationResult("Invalid value for Headcount, must be a value greater than or equal to 0.", [ "Headcount" ]);
            }

            // Hours (string) pattern
            if (this.HoursOption.Value != null)
            {
                // Hours must be digits with an optional fractional part of at least one digit: "8"
                // and "7.5" pass, while "-1", ".5", "8." and the empty string fail. Null skips the
                // check.
                Regex regexHours = new Regex(@"^\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (false == regexHours.Match(this.HoursOption.Value).Success)
                {
                    // Appending the Regex puts its pattern text into the message, since
                    // Regex.ToString returns the pattern.
                    yield return new ValidationResult("Invalid value for Hours, must match a pattern of " + regexHours, new [] { "Hours" });
                }
            }

            // Results are yielded lazily, so checks run only as the caller enumerates, and every
            // failing check is reported rather than just the first.
            yield break;
        }
    }
}
