using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Represents a response containing either a success, empty, error, or access denied response.
    /// </summary>
    public class ReadOutcomeAttachment : IValidatableObject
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
        /// Each internal constructor sets exactly one variant property and leaves the other three
        /// null. This is how an instance records which outcome it holds.
        /// </summary>
        internal ReadOutcomeAttachment(ReadOkAttachment readOkAttachment)
        {
            ReadOkAttachment = readOkAttachment;
        }

        internal ReadOutcomeAttachment(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeAttachment(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeAttachment(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a KindEnum from the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The enum value</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive. A null value throws NullReferenceException.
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
        /// Returns a KindEnum from the json value, or null
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The enum value or null</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Each kind maps to an enum member. Any other text yields null.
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
        /// <param name="value"></param>
        /// <returns>Json value of the enum</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Only a value cast from an undefined integer, such as 0, reaches the throw below.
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
        /// Gets or Sets ReadOkAttachment
        /// </summary>
        public ReadOkAttachment ReadOkAttachment { get; set; }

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
            // The output is the class name and braces only. The variant properties are not
            // printed.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeAttachment {\n");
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
            // No rules are checked, so validation always yields an empty result.
            yield break;
        }
    }
}
