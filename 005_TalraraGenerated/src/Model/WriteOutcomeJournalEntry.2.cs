using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeJournalEntry
    /// </summary>
    public partial class WriteOutcomeJournalEntry : IValidatableObject
    {

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 1,

            /// <summary>
            /// Enum Queued for value: queued
            /// </summary>
            Queued = 2,

            /// <summary>
            /// Enum Locked for value: locked
            /// </summary>
            Locked = 3,

            /// <summary>
            /// Enum Blocked for value: blocked
            /// </summary>
            Blocked = 4,

            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 5,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 6
        }

        /// <summary>
        /// Converts a json value to a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The value.</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is exact and case-sensitive, so "OK" or "Ok" fall through to the exception;
            // a null value throws before any check.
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

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown kinds throw NotImplementedException rather than JsonException, so callers
            // parsing JSON should use the OrDefault variant instead.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts a json value to a <see cref="KindEnum"/>, or null when it is unknown
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The value.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same table as KindEnumFromString, but an unknown value gives null so the caller can
            // choose its own error.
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

            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Converts a <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The <see cref="KindEnum"/> value to convert.</param>
        /// <returns>The value.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Must stay the exact inverse of KindEnumFromString, so that a value written out reads
            // back as the same member.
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

            if (value == KindEnum.Error)
                return "error";

            // Reached only for a number cast to KindEnum that names no member, for example
            // (KindEnum)0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkJournalEntry
        /// </summary>
        public WriteOkJournalEntry WriteOkJournalEntry { get; set; }

        /// <summary>
        /// Gets or Sets WriteQueued
        /// </summary>
        public WriteQueued WriteQueued { get; set; }

        /// <summary>
        /// Gets or Sets WriteLocked
        /// </summary>
        public WriteLocked WriteLocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteBlocked
        /// </summary>
        public WriteBlocked WriteBlocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteDenied
        /// </summary>
        public WriteDenied WriteDenied { get; set; }

        /// <summary>
        /// Gets or Sets WriteFailed
        /// </summary>
        public WriteFailed WriteFailed { get; set; }

        /// <summary>
        /// Each constructor sets exactly one variant property and leaves the others null, which is
        /// the rule the converter's Write depends on.
        /// </summary>
        internal WriteOutcomeJournalEntry(WriteOkJournalEntry writeOkJournalEntry)
        {
            WriteOkJournalEntry = writeOkJournalEntry;
        }

        internal WriteOutcomeJournalEntry(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeJournalEntry(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeJournalEntry(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeJournalEntry(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomeJournalEntry(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // No variant is printed, so two outcomes of different kinds give the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeJournalEntry {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // BaseValidate yields nothing, so validation never reports an error for this type.
            foreach (var x in BaseValidate(validationContext))
                yield return x;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Nothing is checked here; an outcome with every variant null still passes.
            yield break;
        }
    }
}
