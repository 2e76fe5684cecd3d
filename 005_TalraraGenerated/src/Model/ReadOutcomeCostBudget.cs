using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeCostBudget
    /// </summary>
    public class ReadOutcomeCostBudget : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1,

            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 2,

            /// <summary>
            /// Enum Empty for value: empty
            /// </summary>
            Empty = 3,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 4,
        }

        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // These branches cover every declared value. A cast integer outside the members
            // reaches the throw.
            if (value == KindEnum.Denied)
                return "denied";

            // NotImplementedException, not ArgumentException, for values outside the enum.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the string to the KindEnum
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>KindEnum</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Exact, case-sensitive match. A null value throws NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the string to the KindEnum, or null if it is unknown
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>KindEnum or null</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same match as KindEnumFromString but returns null instead of throwing. The converter
            // turns that null into a JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeCostBudget" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readOkCostBudget">readOkCostBudget.</param>
        internal ReadOutcomeCostBudget(ReadOkCostBudget readOkCostBudget)
        {
            // Each constructor sets exactly one variant and leaves the other three null. The
            // setters stay public, so callers can later set more than one.
            ReadOkCostBudget = readOkCostBudget;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeCostBudget" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readEmpty">readEmpty.</param>
        internal ReadOutcomeCostBudget(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeCostBudget" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readFailed">readFailed.</param>
        internal ReadOutcomeCostBudget(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeCostBudget" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readDenied">readDenied.</param>
        internal ReadOutcomeCostBudget(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Gets or Sets ReadOkCostBudget
        /// </summary>
        public ReadOkCostBudget? ReadOkCostBudget { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public ReadEmpty? ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public ReadFailed? ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public ReadDenied? ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name is written; the variant properties are not.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostBudget {\n");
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
            // Delegates to BaseValidate, which yields no results, so validation always passes.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No checks: the number of variants set is not validated.
            yield break;
        }
    }
}
