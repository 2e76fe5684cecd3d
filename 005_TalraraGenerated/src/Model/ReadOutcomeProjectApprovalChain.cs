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
    /// Read result for a project approval chain. It holds one of four cases: success, empty, failed
    /// or denied. Each internal constructor sets exactly one of the four properties.
    /// </summary>
    public class ReadOutcomeProjectApprovalChain : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1
            
        }

        
        /// <summary>
        /// Converts a string to an enum value.
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive match on "denied". A null argument throws
            // NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Every string other than "denied" throws here, unlike the OrDefault variant, which
            // returns null.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }
        
        /// <summary>
        /// Converts a string to an enum value.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing, so the caller decides how an unknown kind fails.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        /// <summary>
        /// Converts an enum value to its string representation.
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Denied is the only member, so only an out-of-range cast value reaches the throw.
            if (value == KindEnum.Denied)
                return "denied";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets ReadOkProjectApprovalChain
        /// </summary>
        public ReadOkProjectApprovalChain ReadOkProjectApprovalChain { get; set; }
        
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
        /// The remaining properties stay null, so the single non-null one tells callers which case
        /// they hold.
        /// </summary>
        internal ReadOutcomeProjectApprovalChain(ReadOkProjectApprovalChain readOkProjectApprovalChain)
        {
            ReadOkProjectApprovalChain = readOkProjectApprovalChain;
        }
        
        internal ReadOutcomeProjectApprovalChain(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        
        internal ReadOutcomeProjectApprovalChain(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        
        internal ReadOutcomeProjectApprovalChain(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Shows only the type name. The contained case is not printed.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectApprovalChain {\n");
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
            // Delegates to the protected BaseValidate so a subclass can reuse its checks.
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
            // Yields nothing, so any instance passes validation whatever case it holds.
            yield break;
        }
    }
}
