using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Encodings.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Polly;
using Polly.Extensions.Http;

using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeAttachment
    /// </summary>
    public partial class WriteOutcomeAttachment : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for "error"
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

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive.
            if (value.Equals("error"))
                return KindEnum.Error;

            // This variant throws for unknown input; the OrDefault variant returns null instead.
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
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returning null instead of throwing lets a caller turn an unknown kind into a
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
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Any numeric value cast to KindEnum that names no member is rejected.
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
        /// Gets or Sets WriteOkAttachment
        /// </summary>
        public WriteOkAttachment? WriteOkAttachment { get; set; }

        /// <summary>
        /// Gets or Sets WriteQueued
        /// </summary>
        public WriteQueued? WriteQueued { get; set; }

        /// <summary>
        /// Gets or Sets WriteLocked
        /// </summary>
        public WriteLocked? WriteLocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteBlocked
        /// </summary>
        public WriteBlocked? WriteBlocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteDenied
        /// </summary>
        public WriteDenied? WriteDenied { get; set; }

        /// <summary>
        /// Gets or Sets WriteFailed
        /// </summary>
        public WriteFailed? WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // No member is printed, so every outcome gives the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeAttachment {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Each constructor fills exactly one variant, so an instance built through them holds a
        /// single outcome and leaves the other five null.
        /// </summary>
        internal WriteOutcomeAttachment(WriteOkAttachment writeOkAttachment)
        {
            WriteOkAttachment = writeOkAttachment;
        }

        internal WriteOutcomeAttachment(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeAttachment(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeAttachment(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeAttachment(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// WriteFailed is the variant a JSON "kind" of "error" maps to.
        /// </summary>
        internal WriteOutcomeAttachment(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// The outcome has no rules of its own beyond what its converter checks while reading.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Nothing is checked; the set variant is not validated from here.
            yield break;
        }
    }
}
