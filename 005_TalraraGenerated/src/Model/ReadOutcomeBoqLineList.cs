using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Outcome of reading a list of BOQ lines
    /// </summary>
    public class ReadOutcomeBoqLineList : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter))]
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
        /// <returns></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive match on each kind. A null value throws
            // NullReferenceException before the check.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Any other string throws rather than returning a default. Use
            // KindEnumFromStringOrDefault to test a value without an exception.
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
            // The same match as KindEnumFromString, but it returns null instead of throwing. A
            // null argument still throws.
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
        /// <returns></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Converts back to the wire string. This is the inverse of KindEnumFromString.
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
        /// The constructors are internal, so instances are built by the converter with exactly one
        /// variant set. The public setters can still set more than one, and the writer then emits
        /// each set variant into the same object.
        /// </summary>
        internal ReadOutcomeBoqLineList(ReadOkBoqLineList readOkBoqLineList)
        {
            this.ReadOkBoqLineList = readOkBoqLineList;
        }

        internal ReadOutcomeBoqLineList(ReadEmpty readEmpty)
        {
            this.ReadEmpty = readEmpty;
        }

        internal ReadOutcomeBoqLineList(ReadFailed readFailed)
        {
            this.ReadFailed = readFailed;
        }

        internal ReadOutcomeBoqLineList(ReadDenied readDenied)
        {
            this.ReadDenied = readDenied;
        }


        /// <summary>
        /// Gets or Sets ReadOkBoqLineList
        /// </summary>
        [DataMember(Name = "ReadOkBoqLineList", EmitDefaultValue = false)]
        public ReadOkBoqLineList ReadOkBoqLineList { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        [DataMember(Name = "ReadEmpty", EmitDefaultValue = false)]
        public ReadEmpty ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        [DataMember(Name = "ReadFailed", EmitDefaultValue = false)]
        public ReadFailed ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        [DataMember(Name = "ReadDenied", EmitDefaultValue = false)]
        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // No variant content is printed; the output is the same for every instance.
            sb.Append("class ReadOutcomeBoqLineList {\n");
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
            // Explicit implementation, so it is reachable only through IValidatableObject.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Produces no results, so every instance validates as valid whatever variant it holds.
            yield break;
        }
    }
}
