/*
 * Represents the outcome of reading a page of sheets as a wrapper whose internal constructors each
 * fill one of four results: a successful page, an empty read, a failure or a denial. Unlike the
 * sheet and list outcomes, its KindEnum has only the Denied member, so the string helpers
 * recognise "denied" alone.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    public class ReadOutcomeSheetPage : IValidatableObject
    {
        /// <summary>
        /// Each constructor fills one variant property and leaves the other three null.
        /// </summary>
        internal ReadOutcomeSheetPage(ReadOkSheetPage readOkSheetPage)
        {
            ReadOkSheetPage = readOkSheetPage;
        }

        internal ReadOutcomeSheetPage(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeSheetPage(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeSheetPage(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Only "denied" converts. "ok", "empty", "error" and any other string throw
        /// NotImplementedException, and null throws NullReferenceException.
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            if (value.Equals("denied"))
                return KindEnum.Denied;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns null for every string except "denied", and a null argument still throws
        /// NullReferenceException.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            // Only KindEnum.Denied has a JSON value. Any other number cast to KindEnum, including
            // 0, ends here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonPropertyName("ReadOkSheetPage")]
        public ReadOkSheetPage ReadOkSheetPage { get; set; }

        [JsonPropertyName("ReadEmpty")]
        public ReadEmpty ReadEmpty { get; set; }

        [JsonPropertyName("ReadFailed")]
        public ReadFailed ReadFailed { get; set; }

        [JsonPropertyName("ReadDenied")]
        public ReadDenied ReadDenied { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Output names the class only; the set variant is not shown.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeSheetPage {\n");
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
            // BaseValidate yields nothing, so no validation errors are ever reported.
            return BaseValidate(validationContext);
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
        /// Denied is the only member and is numbered 1, so default(KindEnum) is not a named value.
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1
        }
    }
}
