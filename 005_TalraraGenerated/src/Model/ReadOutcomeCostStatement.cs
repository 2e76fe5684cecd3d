using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeCostStatement
    /// </summary>
    public class ReadOutcomeCostStatement : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        /// <value>Defines Kind</value>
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
        /// Each constructor sets exactly one variant and leaves the other three null; they are
        /// internal, so outside this assembly instances come from deserialization.
        /// </summary>
        internal ReadOutcomeCostStatement(ReadOkCostStatement readOkCostStatement)
        {
            ReadOkCostStatement = readOkCostStatement;
        }
        internal ReadOutcomeCostStatement(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeCostStatement(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeCostStatement(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the <see cref="KindEnum" /> corresponding to the string, throws if value is invalid
        /// </summary>
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum" /> of the string, throws if value is invalid.</returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive comparison; a null value throws NullReferenceException
            // rather than reaching the throw below.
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
        /// Returns the <see cref="KindEnum" /> corresponding to the string, null if value is invalid
        /// </summary>
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum" />, or null if invalid.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same match as KindEnumFromString, but any other string returns null instead of
            // throwing.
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
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Every defined value returns here; only an undefined cast value reaches the throw.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkCostStatement
        /// </summary>
        public ReadOkCostStatement ReadOkCostStatement { get; set; }
        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public ReadEmpty ReadEmpty { get; set; }
        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public ReadFailed ReadFailed { get; set; }
        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints the class name only; no variant contents appear, so two instances print the
            // same.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostStatement {\n");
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
            // Explicit interface implementation: callers reach it through IValidatableObject, such
            // as the DataAnnotations Validator.
            return BaseValidate(validationContext);
        }


        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No property rules; validation always yields no results, whichever variant is set.
            yield break;
        }
    }
}
