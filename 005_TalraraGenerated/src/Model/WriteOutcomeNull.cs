using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Polly;
using Polly.Extensions.Http;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeNull
    /// </summary>
    public class WriteOutcomeNull : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNull" />
        /// </summary>
        /// <param name="writeOkNull"></param>
        internal WriteOutcomeNull(WriteOkNull writeOkNull)
        {
            // Each constructor sets exactly one variant and leaves the other five null.
            WriteOkNull = writeOkNull;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNull" />
        /// </summary>
        /// <param name="writeQueued"></param>
        internal WriteOutcomeNull(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNull" />
        /// </summary>
        /// <param name="writeLocked"></param>
        internal WriteOutcomeNull(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNull" />
        /// </summary>
        /// <param name="writeBlocked"></param>
        internal WriteOutcomeNull(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNull" />
        /// </summary>
        /// <param name="writeDenied"></param>
        internal WriteOutcomeNull(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNull" />
        /// </summary>
        /// <param name="writeFailed"></param>
        internal WriteOutcomeNull(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }
    
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive. A null value throws NullReferenceException.
            if (value.Equals("error"))
                return KindEnum.Error;
        
            // Unknown strings throw here; KindEnumFromStringOrDefault returns null for them
            // instead.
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

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null rather than throwing, so the caller can pick its own error.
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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Each member is mapped; any other value, for example one cast from another int,
            // throws.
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
        /// These properties are settable, so more than one variant can be non-null at the same time
        /// after construction.
        /// </summary>
        public WriteOkNull WriteOkNull { get; set; }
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
            // The output holds only the class name; no variant's content is printed.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeNull {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// No rules are checked, so validation always passes.
        /// </summary>
        protected  System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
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
