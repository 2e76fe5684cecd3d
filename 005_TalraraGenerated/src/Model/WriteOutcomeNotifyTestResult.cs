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
    /// WriteOutcomeNotifyTestResult
    /// </summary>
    public class WriteOutcomeNotifyTestResult : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNotifyTestResult" />
        /// </summary>
        /// <param name="writeOkNotifyTestResult"></param>
        internal WriteOutcomeNotifyTestResult(WriteOkNotifyTestResult writeOkNotifyTestResult)
        {
            // Each constructor fills exactly one variant and leaves the other five null; the
            // converter depends on that when it picks the outcome.
            WriteOkNotifyTestResult = writeOkNotifyTestResult;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNotifyTestResult" />
        /// </summary>
        /// <param name="writeQueued"></param>
        internal WriteOutcomeNotifyTestResult(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNotifyTestResult" />
        /// </summary>
        /// <param name="writeLocked"></param>
        internal WriteOutcomeNotifyTestResult(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNotifyTestResult" />
        /// </summary>
        /// <param name="writeBlocked"></param>
        internal WriteOutcomeNotifyTestResult(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNotifyTestResult" />
        /// </summary>
        /// <param name="writeDenied"></param>
        internal WriteOutcomeNotifyTestResult(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeNotifyTestResult" />
        /// </summary>
        /// <param name="writeFailed"></param>
        internal WriteOutcomeNotifyTestResult(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }
    
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive, so "Error" is rejected. A null value throws
            // NullReferenceException.
            if (value.Equals("error"))
                return KindEnum.Error;
        
            // Unknown values throw here. Use KindEnumFromStringOrDefault when a null result is
            // wanted instead of an exception.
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
            // This returns null rather than throwing, so callers such as the JSON converter can
            // choose their own exception.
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
            // Each member is handled, so anything else, for example a value cast from an int that
            // names no member, throws.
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
        /// These properties are settable, so code outside the constructors can set more than one
        /// variant; the writer then merges all of them into one JSON object.
        /// </summary>
        public WriteOkNotifyTestResult WriteOkNotifyTestResult { get; set; }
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
            sb.Append("class WriteOutcomeNotifyTestResult {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// No rules are checked, so validation always passes, whichever variants are set.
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
