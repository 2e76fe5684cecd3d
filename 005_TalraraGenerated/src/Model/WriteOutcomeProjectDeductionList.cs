using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeProjectDeductionList
    /// </summary>
    public class WriteOutcomeProjectDeductionList : IValidatableObject
    {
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

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // An exact, case-sensitive match. A null argument throws from Equals.
            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown text throws. Use the OrDefault form to get null instead.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for anything but the one known value. Null input still throws.
            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Internal constructors each set exactly one variant. The public setters allow others to
        /// be set later.
        /// </summary>
        internal WriteOutcomeProjectDeductionList(WriteOkProjectDeductionList writeOkProjectDeductionList)
        {
            WriteOkProjectDeductionList = writeOkProjectDeductionList;
        }

        internal WriteOutcomeProjectDeductionList(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeProjectDeductionList(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeProjectDeductionList(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeProjectDeductionList(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomeProjectDeductionList(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        public WriteOkProjectDeductionList WriteOkProjectDeductionList { get; set; }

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
            // Only the class name is printed, not the held variant.
            sb.Append("class WriteOutcomeProjectDeductionList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the true if all the properties are valid, false otherwise
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are defined, so validation always yields an empty result.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// Helper method to hold the base validation logic
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        protected System.Collections.Generic.IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
