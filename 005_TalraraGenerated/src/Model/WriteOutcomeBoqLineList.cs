using System.Collections;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// Holds one write result for a list of bill-of-quantities lines. Each internal constructor
    /// sets exactly one of the six properties and leaves the rest null.
    /// </summary>
    public class WriteOutcomeBoqLineList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLineList" /> class.
        /// </summary>
        internal WriteOutcomeBoqLineList(WriteOkBoqLineList writeOkBoqLineList)
        {
            // Only this property is set; the other five stay null.
            this.WriteOkBoqLineList = writeOkBoqLineList;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLineList" /> class.
        /// </summary>
        internal WriteOutcomeBoqLineList(WriteQueued writeQueued)
        {
            this.WriteQueued = writeQueued;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLineList" /> class.
        /// </summary>
        internal WriteOutcomeBoqLineList(WriteLocked writeLocked)
        {
            this.WriteLocked = writeLocked;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLineList" /> class.
        /// </summary>
        internal WriteOutcomeBoqLineList(WriteBlocked writeBlocked)
        {
            this.WriteBlocked = writeBlocked;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLineList" /> class.
        /// </summary>
        internal WriteOutcomeBoqLineList(WriteDenied writeDenied)
        {
            this.WriteDenied = writeDenied;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLineList" /> class.
        /// </summary>
        internal WriteOutcomeBoqLineList(WriteFailed writeFailed)
        {
            this.WriteFailed = writeFailed;
        }
    
        /// <summary>
        /// Returns the value of KindEnum
        /// </summary>
        /// <returns><see cref="KindEnum" /></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // This throws NullReferenceException on a null value. The match is ordinal and
            // case-sensitive, so only the exact string "error" is accepted.
            if (value.Equals("error"))
                return KindEnum.Error;
    
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }
        /// <summary>
        /// Returns the value of KindEnum
        /// </summary>
        /// <returns><see cref="KindEnum" /></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Any string other than "error" yields null instead of throwing, leaving the caller to
            // decide what an unknown kind means.
            if (value.Equals("error"))
                return KindEnum.Error;
    
            return null;
        }
    
        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
    
            // KindEnum has one member, so only a cast from an out-of-range integer reaches the
            // throw.
            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }


        /// <summary>
        /// This is the result for kind "ok". The setters are public, so callers can set more than
        /// one property; a serializer emitting every non-null one would mix their fields.
        /// </summary>
        public WriteOkBoqLineList WriteOkBoqLineList { get; set; }

        public WriteQueued WriteQueued { get; set; }

        public WriteLocked WriteLocked { get; set; }

        public WriteBlocked WriteBlocked { get; set; }

        public WriteDenied WriteDenied { get; set; }

        public WriteFailed WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The output lists no properties, so it does not show which result is held.
            sb.Append("class WriteOutcomeBoqLineList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No rules are checked yet; the sequence is always empty.
            foreach (var x in BaseValidate(validationContext))
                yield return x;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // This yields nothing, so validation always passes.
            yield break;
        }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 1
        }
    }
}
