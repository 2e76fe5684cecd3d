using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Talrara.Generated.Client;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One resolved line.
    /// </summary>
    public class ImportDecidedRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDecidedRow" /> class.
        /// </summary>
        /// <param name="row">1-based row this answers.</param>
        /// <param name="as">as.</param>
        /// <param name="text">The line, as printed (and corrected).</param>
        [JsonConstructor]
        public ImportDecidedRow(int row, AsEnum @as, string text)
        {
            // The constructor stores values as given and checks nothing; a Row below 1 is caught
            // only when the object goes through DataAnnotations validation.
            Row = row;
            As = @as;
            Text = text;
        }

        /// <summary>
        /// Gets or Sets As
        /// </summary>
        public enum AsEnum
        {
            /// <summary>
            /// Enum DecidedTitle for title
            /// </summary>
            DecidedTitle = 1,
            /// <summary>
            /// Enum DecidedSection for section
            /// </summary>
            DecidedSection = 2,
            /// <summary>
            /// Enum DecidedTotal for total
            /// </summary>
            DecidedTotal = 3
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Title" or " title" throws here; a null value
        /// throws a NullReferenceException before any comparison.
        /// </summary>
        public static AsEnum AsEnumFromString(string value)
        {
            if (value.Equals("title"))
                return AsEnum.DecidedTitle;

            if (value.Equals("section"))
                return AsEnum.DecidedSection;

            if (value.Equals("total"))
                return AsEnum.DecidedTotal;

            // An unknown wire value surfaces as NotImplementedException rather than a JSON error,
            // so callers catching JsonException will not see it.
            throw new NotImplementedException("Could not convert value to type AsEnum: '" + value + "'");
        }

        /// <summary>
        /// This is the lenient form the JSON converter uses: an unknown value returns null and the
        /// caller decides whether that is fatal.
        /// </summary>
        public static AsEnum? AsEnumFromStringOrDefault(string value)
        {
            if (value.Equals("title"))
                return AsEnum.DecidedTitle;

            if (value.Equals("section"))
                return AsEnum.DecidedSection;

            if (value.Equals("total"))
                return AsEnum.DecidedTotal;

            return null;
        }

        /// <summary>
        /// This must stay the exact inverse of the two parsers above, or a written row will not
        /// read back.
        /// </summary>
        public static string AsEnumToJsonValue(AsEnum value)
        {
            if (value == AsEnum.DecidedTitle)
                return "title";

            if (value == AsEnum.DecidedSection)
                return "section";

            if (value == AsEnum.DecidedTotal)
                return "total";

            // Only reached for a value cast from an integer outside 1 to 3, such as (AsEnum)0,
            // which is also what a default AsEnum holds.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets As
        /// </summary>
        [JsonPropertyName("as")]
        public AsEnum As { get; set; }

        /// <summary>
        /// 1-based row this answers.
        /// </summary>
        /// <value>1-based row this answers.</value>
        [JsonPropertyName("row")]
        public int Row { get; set; }

        /// <summary>
        /// The line, as printed (and corrected).
        /// </summary>
        /// <value>The line, as printed (and corrected).</value>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text is appended unescaped, so a line containing newlines will break this
            // layout; it is meant for logs, not parsing.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ImportDecidedRow {\n");
            sb.Append("  Row: ").Append(Row).Append("\n");
            sb.Append("  As: ").Append(As).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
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
            // Row (int) minimum
            if(this.Row < (int)1)
            {
                // Row is 1-based, so 0 and negatives are rejected; there is no upper bound.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Row, must be a value greater than or equal to 1.", new [] { "Row" });
            }

        }
    }
}
