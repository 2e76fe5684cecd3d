#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Read result wrapped in the decision complement (specs/architecture/features.md §15.12.2). ok is the item; denied the normalized denial reason; empty for a 1:1 Access to Entity with no Access; error for anything else.
    /// </summary>
    public class ReadOutcomeOnboarding : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor sets exactly one outcome, so an instance built by the
        /// converter has a single non-null outcome property.
        /// </summary>
        internal ReadOutcomeOnboarding(ReadOkOnboarding readOkOnboarding)
        {
            ReadOkOnboarding = readOkOnboarding;
        }

        internal ReadOutcomeOnboarding(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeOnboarding(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeOnboarding(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }
        /// <summary>
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        public static ReadOutcomeOnboarding.KindEnum KindEnumFromString(string value)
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
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        public static ReadOutcomeOnboarding.KindEnum? KindEnumFromStringOrDefault(string value)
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
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(ReadOutcomeOnboarding.KindEnum value)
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
        /// The setters are public, so callers can set several outcomes. The converter's Write then
        /// emits the properties of every one that is set into the same object.
        /// </summary>
        public ReadOkOnboarding? ReadOkOnboarding { get; set; }

        public ReadEmpty? ReadEmpty { get; set; }

        public ReadFailed? ReadFailed { get; set; }

        public ReadDenied? ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeOnboarding {\n");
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
            foreach (var x in BaseValidate(validationContext))
                yield return x;
            yield break;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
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
    }
}
