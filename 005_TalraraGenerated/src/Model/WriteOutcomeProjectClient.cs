using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeProjectClient
    /// </summary>
    public class WriteOutcomeProjectClient : IValidatableObject
    {
          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectClient" /> class.
          /// </summary>
          /// <param name="writeOkProjectClient"></param>
        internal WriteOutcomeProjectClient(WriteOkProjectClient writeOkProjectClient)
        {
            // Each constructor fills one member. After reading, exactly one of the six properties
            // is non-null.
            WriteOkProjectClient = writeOkProjectClient;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectClient" /> class.
          /// </summary>
          /// <param name="writeQueued"></param>
        internal WriteOutcomeProjectClient(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectClient" /> class.
          /// </summary>
          /// <param name="writeLocked"></param>
        internal WriteOutcomeProjectClient(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectClient" /> class.
          /// </summary>
          /// <param name="writeBlocked"></param>
        internal WriteOutcomeProjectClient(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectClient" /> class.
          /// </summary>
          /// <param name="writeDenied"></param>
        internal WriteOutcomeProjectClient(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectClient" /> class.
          /// </summary>
          /// <param name="writeFailed"></param>
        internal WriteOutcomeProjectClient(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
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

          /// <summary>
          /// Returns a <see cref="KindEnum"/>
          /// </summary>
          /// <param name="value"></param>
          /// <returns>The json value as a <see cref="KindEnum"/></returns>
        public static WriteOutcomeProjectClient.KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive match. A null value throws NullReferenceException.
            if (value.Equals("error"))
                return KindEnum.Error;

            // An unknown value throws NotImplementedException. Use KindEnumFromStringOrDefault
            // when input may hold other values.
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
          /// Returns a <see cref="KindEnum"/>, or null if the value is unknown
          /// </summary>
          /// <param name="value"></param>
          /// <returns>The json value as a <see cref="KindEnum"/> or null</returns>
        public static WriteOutcomeProjectClient.KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // An unknown value gives null instead of an exception.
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
        /// Converts the enum type to the json value
        /// </summary>
        public static string KindEnumToJsonValue(WriteOutcomeProjectClient.KindEnum value)
        {
            // Any value outside the defined members, such as (KindEnum)0, throws.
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
        /// Casts the <see cref="WriteOutcomeProjectClient"/> to <see cref="WriteOkProjectClient"/>
        /// </summary>
        /// <returns><see cref="WriteOkProjectClient" /></returns>
        public WriteOkProjectClient? WriteOkProjectClient { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectClient"/> to <see cref="WriteQueued"/>
        /// </summary>
        /// <returns><see cref="WriteQueued" /></returns>
        public WriteQueued? WriteQueued { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectClient"/> to <see cref="WriteLocked"/>
        /// </summary>
        /// <returns><see cref="WriteLocked" /></returns>
        public WriteLocked? WriteLocked { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectClient"/> to <see cref="WriteBlocked"/>
        /// </summary>
        /// <returns><see cref="WriteBlocked" /></returns>
        public WriteBlocked? WriteBlocked { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectClient"/> to <see cref="WriteDenied"/>
        /// </summary>
        /// <returns><see cref="WriteDenied" /></returns>
        public WriteDenied? WriteDenied { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectClient"/> to <see cref="WriteFailed"/>
        /// </summary>
        /// <returns><see cref="WriteFailed" /></returns>
        public WriteFailed? WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name is printed, not which member is set.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeProjectClient {\n");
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
            // Validation results come only from BaseValidate.
            foreach (var x in BaseValidate(validationContext))
                yield return x;
            yield break;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields nothing, so every instance validates as correct.
            yield break;
        }
    }
}
