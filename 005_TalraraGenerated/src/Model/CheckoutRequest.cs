using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CheckoutRequest
    /// </summary>
    public class CheckoutRequest : IValidatableObject
    {
        /// <summary>
        /// Defines Months
        /// </summary>
        public enum MonthsEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            NUMBER_1 = 1,

            /// <summary>
            /// Enum NUMBER_3 for value: 3
            /// </summary>
            NUMBER_3 = 3,

            /// <summary>
            /// Enum NUMBER_6 for value: 6
            /// </summary>
            NUMBER_6 = 6,

            /// <summary>
            /// Enum NUMBER_12 for value: 12
            /// </summary>
            NUMBER_12 = 12
        }

        /// <summary>
        /// Returns a <see cref="MonthsEnum" />
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="MonthsEnum" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static MonthsEnum MonthsEnumFromString(string value)
        {
            // Only the exact invariant digits "1", "3", "6" and "12" match, so "01" or "12.0"
            // throws NotImplementedException.
            if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_1;

            if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_3;

            if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_6;

            if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_12;

            throw new NotImplementedException($"Could not convert value to type MonthsEnum: '{value}'");
        }

        /// <summary>
        /// Returns a nullable <see cref="MonthsEnum" />
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="MonthsEnum" /></returns>
        public static MonthsEnum? MonthsEnumFromStringOrDefault(string value)
        {
            // This matches the same strings as MonthsEnumFromString but returns null for anything
            // else.
            if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_1;

            if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_3;

            if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_6;

            if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_12;

            return null;
        }

        /// <summary>
        /// Returns a <see cref="int" />
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="int" /></returns>
        public static int MonthsEnumToJsonValue(MonthsEnum value)
        {
            // The value is the member's number itself, for example NUMBER_6 gives 6.
            return (int) value;
        }

        /// <summary>
        /// Gets or Sets Months
        /// </summary>
        [JsonPropertyName("months")]
        public MonthsEnum Months { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckoutRequest" /> class.
        /// </summary>
        /// <param name="seats">seats (required)</param>
        /// <param name="months">months (required)</param>
        /// <param name="projects">projects</param>
        [JsonConstructor]
        public CheckoutRequest(int seats, MonthsEnum months, Option<int?> projects = default)
        {
            Seats = seats;
            Months = months;
            // Leaving "projects" out keeps ProjectsOption unset. That is different from passing an
            // explicit null, which marks it as set.
            ProjectsOption = projects;
        }

        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public int Seats { get; set; }

        /// <summary>
        /// Used to track if the JSON body (even an explictit null value) passed a validation for this object
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public int? Projects { get { return this.ProjectsOption.Value; } set { this.ProjectsOption = new Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CheckoutRequest {\n");
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("  Months: ").Append(Months).Append("\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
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
            // Seats must be from 1 to 500 inclusive. A value of 0 yields the lower-bound error
            // only, and 501 yields the upper-bound error only.
            if (this.Seats > 500)
            {
                yield return new ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
            }

            if (this.Seats < 1)
            {
                yield return new ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
            }

            // A set value of null passes both Projects checks, because comparisons against a null
            // int? are false. Set values must be from 0 to 10000 inclusive.
            if (this.ProjectsOption.IsSet && this.Projects > 10000)
            {
                yield return new ValidationResult("Invalid value for Projects, must be a value less than or equal to 10000.", new [] { "Projects" });
            }

            if (this.ProjectsOption.IsSet && this.Projects < 0)
            {
                yield return new ValidationResult("Invalid value for Projects, must be a value greater than or equal to 0.", new [] { "Projects" });
            }
        }
    }
}
