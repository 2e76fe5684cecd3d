#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomePieceworkAgreement
    /// </summary>
    [JsonConverter(typeof(WriteOutcomePieceworkAgreementJsonConverter))]
    public class WriteOutcomePieceworkAgreement : IValidatableObject
    {
        /// <summary>
        /// Each constructor sets one variant and leaves the rest null. This is how the converter
        /// picks which variant to write.
        /// </summary>
        internal WriteOutcomePieceworkAgreement(WriteOkPieceworkAgreement writeOkPieceworkAgreement)
        {
            WriteOkPieceworkAgreement = writeOkPieceworkAgreement;
        }

        internal WriteOutcomePieceworkAgreement(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomePieceworkAgreement(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomePieceworkAgreement(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomePieceworkAgreement(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomePieceworkAgreement(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }
        /// <summary>
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // "error" is the only recognised value, matched exactly and case-sensitively. Any
            // other string throws NotImplementedException.
            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for every string other than "error", where KindEnumFromString would
            // throw.
            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Returns a <see cref="string" />
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Only Error converts. Any value cast from another integer, including
            // default(KindEnum) 0, throws.
            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkPieceworkAgreement
        /// </summary>
        public WriteOkPieceworkAgreement? WriteOkPieceworkAgreement { get; set; }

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
            // No properties are listed, so every instance prints the same text.
            var sb = new StringBuilder();
            sb.Append("class WriteOutcomePieceworkAgreement {\n");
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
            // No rules are checked, so validation always returns no results, whichever variant is
            // set or none.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
        /// <summary>
        /// Defines Kind
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for "error"
            /// </summary>
            Error = 1,
        }

    }
}
