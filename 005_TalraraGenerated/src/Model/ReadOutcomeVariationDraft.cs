using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeVariationDraft
    /// </summary>
    public partial class ReadOutcomeVariationDraft : IValidatableObject
    {

        /// <summary>
        /// Defines KindEnum
        /// </summary>
        [TypeConverter(typeof(CustomEnumConverter<KindEnum>))]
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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive. Value must not be null because Equals is
            // called on it.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Any other text ends here. Use KindEnumFromStringOrDefault to get null instead of an
            // exception.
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
            // This uses the same case-sensitive match as KindEnumFromString, and a null value is
            // not accepted.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Null marks unknown text, so the caller can choose its own error, as the JSON
            // converter does.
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
            // This is the inverse of KindEnumFromString. Both must change together when a member
            // is added.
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
        /// Gets or Sets ReadOkVariationDraft
        /// </summary>
        public ReadOkVariationDraft ReadOkVariationDraft { get; set; }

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
        /// Each constructor sets exactly one of the four outcome properties and leaves the others
        /// null. Callers find the outcome by checking which property is non-null.
        /// </summary>
        internal ReadOutcomeVariationDraft(ReadOkVariationDraft readOkVariationDraft)
        {
            ReadOkVariationDraft = readOkVariationDraft;
        }

        internal ReadOutcomeVariationDraft(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeVariationDraft(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeVariationDraft(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // No members are listed, so the text is the same whichever outcome is held.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeVariationDraft {\n");
           sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // This delegates to BaseValidate so the shared rules can also be reached from members
            // of this partial class.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected System.Collections.Generic.IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // There are no rules, so validation always yields no results.
            yield break;
        }
    }
}
