using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// Holds one outcome of a consumption-rates read. Each internal constructor sets exactly one of
    /// the four variant properties. The setters are public, so callers can later set more than one.
    /// </summary>
    public class ReadOutcomeConsumptionRates : IValidatableObject
    {
        /// <summary>
        /// Matching is exact and case-sensitive: each kind maps. Any other string throws
        /// NotImplementedException, and a null value throws before any comparison.
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// This is the non-throwing form of KindEnumFromString. It returns null for any string
        /// that names no kind.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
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
        /// This is the reverse of KindEnumFromString. Only KindEnum.Denied has a JSON spelling
        /// here.
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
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
        /// The constructors are internal, so code outside this assembly cannot build instances
        /// directly.
        /// </summary>
        internal ReadOutcomeConsumptionRates(ReadOkConsumptionRates readOkConsumptionRates)
        {
            ReadOkConsumptionRates = readOkConsumptionRates;
        }
        internal ReadOutcomeConsumptionRates(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeConsumptionRates(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeConsumptionRates(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }
        
        /// <summary>
        /// Nothing in this class requires exactly one variant to be non-null after construction.
        /// </summary>
        public ReadOkConsumptionRates ReadOkConsumptionRates { get; set; }
        public ReadEmpty ReadEmpty { get; set; }
        public ReadFailed ReadFailed { get; set; }
        public ReadDenied ReadDenied { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name is printed. No variant contents appear in the output.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeConsumptionRates {\n");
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
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // There are no rules to check, so validation always yields an empty sequence.
            yield break;
        }
        /// <summary>
        /// Defines KindEnum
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
    }
}
