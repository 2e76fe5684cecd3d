using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// An object containing either a successful report response or a failure indicator.
    /// </summary>
    public class ReadOutcomeReport : IValidatableObject
    {
        /// <summary>
        /// Specifies the kind of subtype.
        /// </summary>
        /// <value>Specifies the kind of subtype.</value>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1,

        }

        /// <summary>
        /// Internal constructors mean instances are built by a converter, each carrying one
        /// outcome.
        /// </summary>
        internal ReadOutcomeReport(ReadOkReport readOkReport)
        {
            this.ReadOkReport = readOkReport;
        }

        internal ReadOutcomeReport(ReadEmpty readEmpty)
        {
            this.ReadEmpty = readEmpty;
        }

        internal ReadOutcomeReport(ReadFailed readFailed)
        {
            this.ReadFailed = readFailed;
        }

        internal ReadOutcomeReport(ReadDenied readDenied)
        {
            this.ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive, and null throws NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Other strings throw. KindEnumFromStringOrDefault returns null for them instead.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null rather than throwing for unmapped strings.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        /// <summary>
        /// Returns the <see cref="KindEnum"/> value as the raw value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// At most one of these four outcome properties is set by the internal constructors.
        /// </summary>
        public ReadOkReport ReadOkReport { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text names the class only and shows no outcome data.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeReport {\n");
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
            // No rules are checked, so validation never reports a result.
            yield break;
        }
    }
}
