using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeProjectDetail
    /// </summary>
    public class ReadOutcomeProjectDetail : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for denied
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
        /// Converts the json value to the KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The KindEnum of the JSON value</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Comparison is ordinal and case-sensitive, so "Denied" or "DENIED" does not match.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Unlike the OrDefault variant, an unrecognised value throws instead of returning
            // null.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the KindEnum, or null if it is unknown
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The KindEnum of the JSON value</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same ordinal, case-sensitive match as KindEnumFromString.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Null means the text is not a known kind; callers decide whether that is an error.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }
        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON value of the KindEnum</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Maps back to the exact lowercase text that KindEnumFromString accepts, so the two
            // round-trip.
            if (value == KindEnum.Denied)
                return "denied";

            // Reached only for a value cast from an integer outside the declared members.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }



        /// <summary>
        /// Each constructor fills exactly one outcome property and leaves the other three null; the
        /// converter relies on that to pick which branch to write.
        /// </summary>
        internal ReadOutcomeProjectDetail(ReadOkProjectDetail readOkProjectDetail)
        {
            ReadOkProjectDetail = readOkProjectDetail;
        }
        internal ReadOutcomeProjectDetail(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeProjectDetail(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeProjectDetail(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }
        

        /// <summary>
        /// Gets or Sets ReadOkProjectDetail
        /// </summary>
        public ReadOkProjectDetail ReadOkProjectDetail { get; set; }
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
            // Lists no properties, so two instances with different outcomes print the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectDetail {\n");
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
            // Explicit interface implementation: callers reach it only through IValidatableObject.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields no results, so validation always succeeds regardless of which outcome is set.
            yield break;
        }
    }
}
