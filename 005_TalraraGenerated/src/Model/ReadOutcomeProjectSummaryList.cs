#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Holds one read outcome, which is success, empty, failed or denied. Each internal constructor
    /// sets exactly one of the four properties and leaves the other three null.
    /// </summary>
    public class ReadOutcomeProjectSummaryList : IValidatableObject
    {
        /// <summary>
        /// The converter calls these constructors after choosing a branch from the "kind" field.
        /// Code outside the assembly cannot call them.
        /// </summary>
        internal ReadOutcomeProjectSummaryList(ReadOkProjectSummaryList readOkProjectSummaryList)
        {
            ReadOkProjectSummaryList = readOkProjectSummaryList;
        }

        internal ReadOutcomeProjectSummaryList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeProjectSummaryList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeProjectSummaryList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }
        /// <summary>
        /// Returns <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive, so "Denied" or " denied" fall through
            // to the throw.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing, so callers can map an unknown string to their own
            // error.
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
        /// <returns>Enum value as a string</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // KindEnum starts at 1, so default(KindEnum), which is 0, is not Denied and reaches
            // the throw.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");;
        }

        /// <summary>
        /// The setters are public, so after construction more than one branch can be non-null.
        /// </summary>
        public ReadOkProjectSummaryList? ReadOkProjectSummaryList { get; set; }

        public ReadEmpty? ReadEmpty { get; set; }

        public ReadFailed? ReadFailed { get; set; }

        public ReadDenied? ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Prints only the class name and braces; no branch or its values appear.
            sb.Append("class ReadOutcomeProjectSummaryList {\n");
            
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Validates all properties of the instance
        /// </summary>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // BaseValidate yields no results, so validation always passes whatever the branches
            // hold.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// Defines the kind of the outcome
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for denied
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
