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
    /// ReadOutcomeProjectSite
    /// </summary>
    public class ReadOutcomeProjectSite : IValidatableObject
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
            // Exact, case-sensitive match on the JSON text.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Throws for unknown text; the OrDefault variant returns null instead.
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

            // Null marks an unrecognised kind; callers choose how to treat it.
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
            // Returns the text KindEnumFromString accepts, keeping the round trip.
            if (value == KindEnum.Denied)
                return "denied";

            // Only an integer cast outside the declared members gets here.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }



        /// <summary>
        /// Each constructor fills one outcome property and leaves the rest null, which is what the
        /// writer checks.
        /// </summary>
        internal ReadOutcomeProjectSite(ReadOkProjectSite readOkProjectSite)
        {
            ReadOkProjectSite = readOkProjectSite;
        }
        internal ReadOutcomeProjectSite(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeProjectSite(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeProjectSite(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }
        

        /// <summary>
        /// Gets or Sets ReadOkProjectSite
        /// </summary>
        public ReadOkProjectSite ReadOkProjectSite { get; set; }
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
            // Prints no members, so all instances look alike.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectSite {\n");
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
            // Reachable only via IValidatableObject.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Always yields nothing, so validation never reports errors.
            yield break;
        }
    }
}
