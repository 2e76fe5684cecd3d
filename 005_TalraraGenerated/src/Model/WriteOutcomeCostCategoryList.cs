using Talrara.Generated.Client;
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
    /// WriteOutcomeCostCategoryList
    /// </summary>
    public class WriteOutcomeCostCategoryList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostCategoryList" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteOkCostCategoryList writeOkCostCategoryList)
        {
            // Each constructor sets exactly one variant, so an instance built through them holds a
            // single outcome. The public setters can still set more than one.
            WriteOkCostCategoryList = writeOkCostCategoryList;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostCategoryList" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostCategoryList" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostCategoryList" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostCategoryList" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostCategoryList" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // This is a case-sensitive, ordinal match. Any other string throws
            // NotImplementedException.
            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // The same match as KindEnumFromString, but returns null instead of throwing for an
            // unknown value.
            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Error is the only enum member, so the throw below can only be reached with a value
            // cast from an integer.
            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkCostCategoryList
        /// </summary>
        public WriteOkCostCategoryList? WriteOkCostCategoryList { get; set; }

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
        /// Gets or Sets Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 1
        }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Variant contents are not included. Every instance prints the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeCostCategoryList {\n");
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
            // This always yields no results. Variant objects are not validated from here.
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
    }
}
