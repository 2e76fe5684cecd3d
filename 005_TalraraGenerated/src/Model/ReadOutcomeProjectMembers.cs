using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeProjectMembers
    /// </summary>
    public class ReadOutcomeProjectMembers : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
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
        /// <summary>
        /// Converts the json value to the KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The KindEnum of the JSON value</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive match against the lowercase JSON text.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Unknown text throws here; use KindEnumFromStringOrDefault to get null instead.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the KindEnum, or null if it is unknown
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The KindEnum of the JSON value</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same exact match as KindEnumFromString.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Null signals an unrecognised kind and leaves the error decision to the caller.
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
        /// <returns>JSON value of the KindEnum</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Produces the same text KindEnumFromString accepts, so values round-trip.
            if (value == KindEnum.Denied)
                return "denied";

            // Only reachable with an integer cast outside the declared members.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }



        /// <summary>
        /// Each constructor sets one outcome and leaves the others null; Write emits whichever are
        /// non-null.
        /// </summary>
        internal ReadOutcomeProjectMembers(ReadOkProjectMembers readOkProjectMembers)
        {
            ReadOkProjectMembers = readOkProjectMembers;
        }
        internal ReadOutcomeProjectMembers(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeProjectMembers(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeProjectMembers(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }
        

        /// <summary>
        /// Gets or Sets ReadOkProjectMembers
        /// </summary>
        public ReadOkProjectMembers ReadOkProjectMembers { get; set; }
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
            // No properties are listed, so every instance prints identically.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectMembers {\n");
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
            // Only reachable through the IValidatableObject interface.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Produces no results, so any instance passes validation.
            yield break;
        }
    }
}
