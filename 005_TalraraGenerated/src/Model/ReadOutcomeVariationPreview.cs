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
    /// ReadOutcomeVariationPreview
    /// </summary>
    public partial class ReadOutcomeVariationPreview : IValidatableObject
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

        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive, and a null value throws because Equals is
            // called on it.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Text other than "denied" throws here. KindEnumFromStringOrDefault returns null
            // instead.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This uses the same case-sensitive match as KindEnumFromString, and null is not
            // accepted.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Null lets the caller decide how to report unknown marker text.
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

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkVariationPreview
        /// </summary>
        public ReadOkVariationPreview ReadOkVariationPreview { get; set; }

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
        /// Each constructor sets exactly one of the four outcome properties, leaving the others
        /// null. Readers tell the outcome apart by which one is non-null.
        /// </summary>
        internal ReadOutcomeVariationPreview(ReadOkVariationPreview readOkVariationPreview)
        {
            ReadOkVariationPreview = readOkVariationPreview;
        }

        internal ReadOutcomeVariationPreview(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeVariationPreview(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeVariationPreview(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // No members are written, so the result is the same text for every outcome.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeVariationPreview {\n");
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
            // There are no rules, so validation always yields an empty sequence.
            yield break;
        }
    }
}
