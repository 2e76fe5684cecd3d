using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Read outcome for push config
    /// </summary>
    public class ReadOutcomePushConfig : IValidatableObject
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
        }

        /// <summary>
        /// Each internal constructor sets exactly one variant property, so an outcome built here
        /// carries one non-null variant and leaves the rest null.
        /// </summary>
        internal ReadOutcomePushConfig(ReadOkPushConfig readOkPushConfig)
        {
            ReadOkPushConfig = readOkPushConfig;
        }

        internal ReadOutcomePushConfig(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomePushConfig(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomePushConfig(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive. A null value throws NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Unknown text returns null instead of throwing, so the caller chooses the error.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        /// <summary>
        /// Returns the value of the <see cref="KindEnum"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // This is the inverse of KindEnumFromString. A round trip of "denied" gives back
            // "denied".
            if (value == KindEnum.Denied)
                return "denied";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkPushConfig
        /// </summary>
        public ReadOkPushConfig? ReadOkPushConfig { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public ReadEmpty? ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public ReadFailed? ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public ReadDenied? ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // No variant data goes into the text, so every instance prints the same two lines.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomePushConfig {\n");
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
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // The outcome has no rules of its own, so validation always yields an empty sequence.
            yield break;
        }
    }
}
