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
    /// Read result for a price suggestion list. It holds exactly one of four cases: success, empty,
    /// failed or denied. Instances come only from the internal constructors, each of which sets one
    /// property.
    /// </summary>
    public class ReadOutcomePriceSuggestionList : IValidatableObject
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
            // Ordinal, case-sensitive compare. A null value throws NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Every other string reaches this throw.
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
            // Returns null for an unknown string instead of throwing. The converter turns that
            // null into a JsonException.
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
            // Only an integer cast outside the enum reaches the throw.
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
        /// Gets or Sets ReadOkPriceSuggestionList
        /// </summary>
        public ReadOkPriceSuggestionList ReadOkPriceSuggestionList { get; set; }
        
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
        /// The other three properties stay null, so which property is non-null tells consumers the
        /// case.
        /// </summary>
        internal ReadOutcomePriceSuggestionList(ReadOkPriceSuggestionList readOkPriceSuggestionList)
        {
            ReadOkPriceSuggestionList = readOkPriceSuggestionList;
        }
        
        internal ReadOutcomePriceSuggestionList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        
        internal ReadOutcomePriceSuggestionList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        
        internal ReadOutcomePriceSuggestionList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Output shows only the class name. No case data is printed.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomePriceSuggestionList {\n");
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
            // The explicit interface implementation delegates to BaseValidate, which a subclass
            // can reach because it is protected.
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
            // Produces no results, so any instance of this wrapper passes validation.
            yield break;
        }
    }
}
