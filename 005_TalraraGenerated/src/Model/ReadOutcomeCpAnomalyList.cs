#pragma warning disable CS8618, CS8603

using System;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Discriminator for ReadOutcomeCpAnomalyList
    /// </summary>
    public class ReadOutcomeCpAnomalyList : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Each internal constructor sets exactly one outcome.
        /// </summary>
        internal ReadOutcomeCpAnomalyList(ReadOkCpAnomalyList readOkCpAnomalyList)
        {
            ReadOkCpAnomalyList = readOkCpAnomalyList;
        }

        internal ReadOutcomeCpAnomalyList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeCpAnomalyList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeCpAnomalyList(ReadDenied readDenied)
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
            // Any value other than "denied", "ok", "empty" or "error" throws
            // NotImplementedException.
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
            // Returns null for any other text. The converter turns that null into a JsonException.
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
            // Each member has a JSON value. Any other value throws.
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
        /// The setters are public, so several outcomes may be non-null at once. Write then merges
        /// all of their properties into one object.
        /// </summary>
        public ReadOkCpAnomalyList? ReadOkCpAnomalyList { get; set; }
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
            // The output holds the class name only.
            sb.Append("class ReadOutcomeCpAnomalyList {\n");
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
            // No rules are defined, so validation yields nothing.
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
