#pragma warning disable CS8618, CS8603

using System;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Discriminator for ReadOutcomeCostStatementList
    /// </summary>
    public class ReadOutcomeCostStatementList : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// The constructors are internal and each sets exactly one outcome property, so an instance
        /// built through them holds a single outcome.
        /// </summary>
        internal ReadOutcomeCostStatementList(ReadOkCostStatementList readOkCostStatementList)
        {
            ReadOkCostStatementList = readOkCostStatementList;
        }

        internal ReadOutcomeCostStatementList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeCostStatementList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeCostStatementList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Every string other than "denied", "ok", "empty" and "error" throws
            // NotImplementedException. The comparison is ordinal and case-sensitive.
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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This is the same mapping as KindEnumFromString, but it returns null instead of
            // throwing. The converter relies on that null to raise a JsonException for an unknown
            // "kind".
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
        /// <param name="value"></param>
        /// <returns><see cref="string"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Each member maps back to a string. Any other numeric value cast to KindEnum throws.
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
        /// The setters are public, so more than one outcome can be set on the same instance. The
        /// converter's Write method then emits the properties of every non-null outcome into the
        /// same object.
        /// </summary>
        public ReadOkCostStatementList? ReadOkCostStatementList { get; set; }
        public ReadEmpty? ReadEmpty { get; set; }
        public ReadFailed? ReadFailed { get; set; }
        public ReadDenied? ReadDenied { get; set; }
        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            // Prints only the class name. The outcome properties are not included.
            sb.Append("class ReadOutcomeCostStatementList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No validation rules, so validation always yields no results.
            yield break;
        }

        /// <summary>
        /// Defines KindEnum
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum DeniedEnum for denied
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
