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
    /// Holds one write result for a bill-of-quantities line. Exactly one of the six properties is
    /// set by the internal constructors, which WriteOutcomeBoqLineJsonConverter calls after
    /// choosing a subtype from "kind".
    /// </summary>
    public class WriteOutcomeBoqLine : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLine" /> class.
        /// </summary>
        internal WriteOutcomeBoqLine(WriteOkBoqLine writeOkBoqLine)
        {
            // Each constructor sets only its own property and leaves the other five null. The
            // converter's Write relies on that to emit a single subtype.
            this.WriteOkBoqLine = writeOkBoqLine;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLine" /> class.
        /// </summary>
        internal WriteOutcomeBoqLine(WriteQueued writeQueued)
        {
            this.WriteQueued = writeQueued;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLine" /> class.
        /// </summary>
        internal WriteOutcomeBoqLine(WriteLocked writeLocked)
        {
            this.WriteLocked = writeLocked;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLine" /> class.
        /// </summary>
        internal WriteOutcomeBoqLine(WriteBlocked writeBlocked)
        {
            this.WriteBlocked = writeBlocked;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLine" /> class.
        /// </summary>
        internal WriteOutcomeBoqLine(WriteDenied writeDenied)
        {
            this.WriteDenied = writeDenied;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeBoqLine" /> class.
        /// </summary>
        internal WriteOutcomeBoqLine(WriteFailed writeFailed)
        {
            this.WriteFailed = writeFailed;
        }
    
        /// <summary>
        /// Returns the value of KindEnum
        /// </summary>
        /// <returns><see cref="KindEnum" /></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // This throws NullReferenceException on a null value. The comparison is ordinal and
            // case-sensitive, so "Error" is not accepted.
            if (value.Equals("error"))
                return KindEnum.Error;
    
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("queued"))
                return KindEnum.Queued;

            if (value.Equals("locked"))
                return KindEnum.Locked;

            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }
        /// <summary>
        /// Returns the value of KindEnum
        /// </summary>
        /// <returns><see cref="KindEnum" /></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Any other string returns null here. The converter turns that null into a
            // JsonException.
            if (value.Equals("error"))
                return KindEnum.Error;
    
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("queued"))
                return KindEnum.Queued;

            if (value.Equals("locked"))
                return KindEnum.Locked;

            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }
    
        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
    
            // Any value that names no member can only reach the throw through a cast from an out-
            // of-range integer.
            if (value == KindEnum.Error)
                return "error";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Queued)
                return "queued";

            if (value == KindEnum.Locked)
                return "locked";

            if (value == KindEnum.Blocked)
                return "blocked";

            if (value == KindEnum.Denied)
                return "denied";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }


        /// <summary>
        /// This is the result set when the server's kind is "ok". The properties are public
        /// setters, so code outside the converter can set more than one; Write would then emit
        /// every non-null one into the same object.
        /// </summary>
        public WriteOkBoqLine WriteOkBoqLine { get; set; }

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
            sb.Append("class WriteOutcomeBoqLine {\n");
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
            Error = 1,

            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 2,

            /// <summary>
            /// Enum Queued for value: queued
            /// </summary>
            Queued = 3,

            /// <summary>
            /// Enum Locked for value: locked
            /// </summary>
            Locked = 4,

            /// <summary>
            /// Enum Blocked for value: blocked
            /// </summary>
            Blocked = 5,

            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 6,
        }
    }
}
