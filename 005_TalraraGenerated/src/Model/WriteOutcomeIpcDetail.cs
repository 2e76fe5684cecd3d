using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Type constraint for where type &#x60;WriteOkIpcDetail|WriteQueued|WriteLocked|WriteBlocked|WriteDenied|WriteFailed&#x60; is expected.
    /// </summary>
    public class WriteOutcomeIpcDetail : IValidatableObject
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
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive comparison; the value must not be null.
            if (value.Equals("error"))
                return KindEnum.Error;

            // Other strings throw NotImplementedException rather than JsonException.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum"/></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for anything but "error", so the caller decides how to fail.
            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns><see cref="KindEnum"/> in json format.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Values other than Error, including default(KindEnum) = 0, throw below.
            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeIpcDetail" />.
        /// </summary>
        /// <param name="writeOkIpcDetail"></param>
        internal WriteOutcomeIpcDetail(WriteOkIpcDetail? writeOkIpcDetail)
        {
            // Each internal constructor fills one variant, so one instance carries one outcome.
            // Public setters can change that afterwards.
            WriteOkIpcDetail = writeOkIpcDetail;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeIpcDetail" />.
        /// </summary>
        /// <param name="writeQueued"></param>
        internal WriteOutcomeIpcDetail(WriteQueued? writeQueued)
        {
            WriteQueued = writeQueued;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeIpcDetail" />.
        /// </summary>
        /// <param name="writeLocked"></param>
        internal WriteOutcomeIpcDetail(WriteLocked? writeLocked)
        {
            WriteLocked = writeLocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeIpcDetail" />.
        /// </summary>
        /// <param name="writeBlocked"></param>
        internal WriteOutcomeIpcDetail(WriteBlocked? writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeIpcDetail" />.
        /// </summary>
        /// <param name="writeDenied"></param>
        internal WriteOutcomeIpcDetail(WriteDenied? writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeIpcDetail" />.
        /// </summary>
        /// <param name="writeFailed"></param>
        internal WriteOutcomeIpcDetail(WriteFailed? writeFailed)
        {
            WriteFailed = writeFailed;
        }
        /// <summary>
        /// Gets or Sets WriteOkIpcDetail
        /// </summary>
        public WriteOkIpcDetail? WriteOkIpcDetail { get; set; }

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
            // Output is the class name and braces only; variants are not listed.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeIpcDetail {\n");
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
            // Explicit interface implementation, so it is callable only through
            // IValidatableObject. It returns BaseValidate's empty sequence.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields nothing: no rule here checks how many variants are set.
            yield break;
        }
    }
}
