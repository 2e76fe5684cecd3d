using Talrara.Generated.Client;
using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The outcome of garvalor_ipc_make_vs_buy.
    /// </summary>
    public class ReadOutcomeMakeVsBuy : IValidatableObject
    {
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The comparison is ordinal and case sensitive, with the kind strings as the accepted
            // values.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Unknown values throw here; a null value throws earlier, at the Equals call.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // An unknown value gives null instead of throwing, and the converter turns that null
            // into a JsonException.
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
        /// Returns a <see cref="string"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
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
        /// Only the converter can build instances, and each constructor fills exactly one variant.
        /// </summary>
        internal ReadOutcomeMakeVsBuy(global::Talrara.Generated.Model.ReadOkMakeVsBuy readOkMakeVsBuy)
        {
            ReadOkMakeVsBuy = readOkMakeVsBuy;
        }
        internal ReadOutcomeMakeVsBuy(global::Talrara.Generated.Model.ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeMakeVsBuy(global::Talrara.Generated.Model.ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeMakeVsBuy(global::Talrara.Generated.Model.ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// The public setters let callers set several variants; Write then emits all non-null ones
        /// into one object.
        /// </summary>
        public global::Talrara.Generated.Model.ReadOkMakeVsBuy? ReadOkMakeVsBuy { get; set; }

        public global::Talrara.Generated.Model.ReadEmpty? ReadEmpty { get; set; }

        public global::Talrara.Generated.Model.ReadFailed? ReadFailed { get; set; }

        public global::Talrara.Generated.Model.ReadDenied? ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // No member values are shown, whatever the variant.
            sb.Append("class ReadOutcomeMakeVsBuy {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // The result is always an empty sequence, because BaseValidate yields nothing.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// Allowed values for the kind property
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

        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
