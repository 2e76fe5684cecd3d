using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeConsumptionRates
    /// </summary>
    public partial class WriteOutcomeConsumptionRates : IValidatableObject
    {

        /// <summary>
        /// Each constructor sets exactly one variant property. The constructors are internal, but
        /// the public setters still let callers set several variants at once.
        /// </summary>
        internal WriteOutcomeConsumptionRates(WriteOkConsumptionRates writeOkConsumptionRates)
        {
            WriteOkConsumptionRates = writeOkConsumptionRates;
        }

        internal WriteOutcomeConsumptionRates(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeConsumptionRates(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeConsumptionRates(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeConsumptionRates(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomeConsumptionRates(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for &quot;error&quot;
            /// </summary>
            Error = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The raw value</param>
        /// <returns>A <see cref="KindEnum"/></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Error" or "ERROR" falls through to the
            // throw. A null value throws NullReferenceException before the comparison.
            if (value.Equals("error"))
                return KindEnum.Error;
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        /// <param name="value">The raw value</param>
        /// <returns>A <see cref="KindEnum"/></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing for any string other than "error", including the
            // other outcome names.
            if (value.Equals("error"))
                return KindEnum.Error;
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value</param>
        /// <returns>A <see cref="string"/></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // KindEnum has only the Error member, so the throw below is reached only by a value
            // cast from an integer other than 1.
            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkConsumptionRates
        /// </summary>
        public WriteOkConsumptionRates? WriteOkConsumptionRates { get; set; }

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
            // Only the class name is printed. None of the six variant properties appear in the
            // output.
            var sb = new StringBuilder();
            sb.Append("class WriteOutcomeConsumptionRates {\n");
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
            // BaseValidate yields nothing, so this always returns an empty sequence. The wrapped
            // variant is not validated from here.
            foreach (var x in BaseValidate(validationContext)) yield return x;
            yield break;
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
    }
}
