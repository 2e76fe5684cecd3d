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
    /// Holds one of four read outcomes for a daily log. Exactly one of the properties below is set
    /// by the internal constructors; the others stay null.
    /// </summary>
    public class ReadOutcomeDailyLog : IValidatableObject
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
            // Equals here is ordinal and case-sensitive, so "Denied" is rejected. A null value
            // throws NullReferenceException before any check.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Any other string throws. Use KindEnumFromStringOrDefault where a null result is
            // wanted instead.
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
            // Returns null for any other text. The JSON converter turns that null into a
            // JsonException.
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
            // Each member has a wire value. A cast integer such as (KindEnum)0 throws.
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
        /// The constructors are internal, so outside code gets an instance only through the JSON
        /// converter, and each instance holds exactly one outcome.
        /// </summary>
        internal ReadOutcomeDailyLog(ReadOkDailyLog readOkDailyLog)
        {
            ReadOkDailyLog = readOkDailyLog;
        }

        internal ReadOutcomeDailyLog(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeDailyLog(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeDailyLog(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }



        /// <summary>
        /// The setters are public, so code can set more than one outcome. The converter would then
        /// write all the set ones into one object.
        /// </summary>
        public ReadOkDailyLog ReadOkDailyLog { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists no members, so every instance prints the same text whatever it holds.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeDailyLog {\n");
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
            // Always yields nothing, so validation never reports an error for this type.
            yield break;
        }
    }

}
#pragma warning restore 8603, 8604
#pragma warning restore CS8618
