#pragma warning disable CS8618

#pragma warning disable 8603, 8604

#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One of four read outcomes for a daily-log vocabulary. The internal constructors set exactly
    /// one property and leave the rest null.
    /// </summary>
    public class ReadOutcomeDailyLogVocabulary : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for "denied"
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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The value to convert to an enum</param>
        /// <returns>A KindEnum</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive match. A null value throws NullReferenceException, and any
            // other string throws NotImplementedException.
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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The value to convert to an enum</param>
        /// <returns>A KindEnum?</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // A non-throwing variant that returns null for any other text. The converter turns
            // that null into a JsonException.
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
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value">The value to convert to the json value</param>
        /// <returns>The KindEnum json value</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Each member converts. Any other numeric value cast to KindEnum throws.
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
        /// Internal constructors, so instances come from the JSON converter and each holds a single
        /// outcome.
        /// </summary>
        internal ReadOutcomeDailyLogVocabulary(ReadOkDailyLogVocabulary readOkDailyLogVocabulary)
        {
            ReadOkDailyLogVocabulary = readOkDailyLogVocabulary;
        }

        internal ReadOutcomeDailyLogVocabulary(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeDailyLogVocabulary(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeDailyLogVocabulary(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }



        /// <summary>
        /// The public setters allow several outcomes to be set at once. Write would then emit the
        /// fields of each one into one object.
        /// </summary>
        public ReadOkDailyLogVocabulary ReadOkDailyLogVocabulary { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints no member values, so it cannot tell outcomes apart.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeDailyLogVocabulary {\n");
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
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No rules are checked, so Validate always returns an empty sequence.
            yield break;
        }
    }

}
#pragma warning restore 8603, 8604
#pragma warning restore CS8618
