using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeCostCategoryList
    /// </summary>
    public class ReadOutcomeCostCategoryList : IValidatableObject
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
            // Each declared value returns its JSON value. Undeclared casts reach the throw.
            if (value == KindEnum.Denied)
                return "denied";

            // Values outside the enum raise NotImplementedException.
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
            // Case-sensitive exact match. Null input throws NullReferenceException.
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
            // The non-throwing form used by the converter. Null here becomes a JsonException
            // there.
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
        /// Initializes a new instance of the <see cref="ReadOutcomeCostCategoryList" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readOkCostCategoryList">readOkCostCategoryList.</param>
        internal ReadOutcomeCostCategoryList(ReadOkCostCategoryList readOkCostCategoryList)
        {
            // Each constructor fills one variant and leaves the rest null. The public setters can
            // still change them afterwards.
            ReadOkCostCategoryList = readOkCostCategoryList;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeCostCategoryList" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readEmpty">readEmpty.</param>
        internal ReadOutcomeCostCategoryList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeCostCategoryList" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readFailed">readFailed.</param>
        internal ReadOutcomeCostCategoryList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeCostCategoryList" /> class
        /// from a read response that we know the kind of
        /// </summary>
        /// <param name="readDenied">readDenied.</param>
        internal ReadOutcomeCostCategoryList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Gets or Sets ReadOkCostCategoryList
        /// </summary>
        public ReadOkCostCategoryList? ReadOkCostCategoryList { get; set; }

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
            // Prints only the class name, with no variant details.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostCategoryList {\n");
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
            // BaseValidate yields nothing, so no validation errors are ever reported.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No rules: an instance with zero or several variants set still validates.
            yield break;
        }
    }
}
