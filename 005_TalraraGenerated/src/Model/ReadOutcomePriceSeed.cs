using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// Holds one of four read results for a price seed: success, empty, failed or denied. Each
    /// internal constructor sets exactly one of the four properties, and the converter only creates
    /// instances through them.
    /// </summary>
    public class ReadOutcomePriceSeed : IValidatableObject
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
        /// Converts a string to an enum value.
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive match, so "Denied" does not match. A null value throws
            // NullReferenceException before any comparison.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Any string that names no kind ends here.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }
        
        /// <summary>
        /// Converts a string to an enum value.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same match as KindEnumFromString, but an unknown string returns null instead of
            // throwing. The converter relies on that null to raise its own JsonException.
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
        /// Converts an enum value to its string representation.
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Any value that reaches the throw is a cast integer outside the enum.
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
        /// Gets or Sets ReadOkPriceSeed
        /// </summary>
        public ReadOkPriceSeed ReadOkPriceSeed { get; set; }
        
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
        /// Each constructor leaves the other three properties null. Code that consumes this type
        /// can tell the case apart by which property is non-null.
        /// </summary>
        internal ReadOutcomePriceSeed(ReadOkPriceSeed readOkPriceSeed)
        {
            ReadOkPriceSeed = readOkPriceSeed;
        }
        
        internal ReadOutcomePriceSeed(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        
        internal ReadOutcomePriceSeed(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        
        internal ReadOutcomePriceSeed(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints only the class name, because the type declares no plain data fields of its
            // own.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomePriceSeed {\n");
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
            // The explicit interface method forwards to BaseValidate, which a subclass can reach
            // because it is protected.
            foreach(ValidationResult validationResult in BaseValidate(validationContext))
                yield return validationResult;
            yield break;
        }
        
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields nothing, so validation of this wrapper always succeeds whichever case it
            // holds.
            yield break;
        }
    }
}
