using Microsoft.Extensions.Primitives;
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ReadOutcomeNotifyPrefs
    /// </summary>
    public class ReadOutcomeNotifyPrefs : IValidatableObject
    {
        /// <summary>
        /// Construction sets one variant and leaves the rest null. The setters can later break
        /// that.
        /// </summary>
        internal ReadOutcomeNotifyPrefs(ReadOkNotifyPrefs readOkNotifyPrefs)
        {
            ReadOkNotifyPrefs = readOkNotifyPrefs;
        }

        /// <summary>
        /// This is selected for the "empty" discriminator.
        /// </summary>
        internal ReadOutcomeNotifyPrefs(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// This is selected for the "error" discriminator.
        /// </summary>
        internal ReadOutcomeNotifyPrefs(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// This is selected for the "denied" discriminator.
        /// </summary>
        internal ReadOutcomeNotifyPrefs(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive. A null value throws
            // NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // All strings that name no kind end here.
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
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This returns null for any other text.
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
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // This emits the same literal that the parse side accepts.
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
        /// Gets or Sets ReadOkNotifyPrefs
        /// </summary>
        public ReadOkNotifyPrefs ReadOkNotifyPrefs { get; set; }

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
            // No variant data is included in the output.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeNotifyPrefs {\n");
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
            // The result is always empty, since there are no model rules.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Validation never yields a result, whichever variant is present.
            yield break;
        }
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
    }
}
