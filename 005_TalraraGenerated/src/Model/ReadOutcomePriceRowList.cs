using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Superoutcome: each subtype alias inherits all the properties of that subtype directly on the flat wire object. Read/Write use a kind discriminator.
    /// </summary>
    public class ReadOutcomePriceRowList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the ReadOutcomePriceRowList class.
        /// </summary>
        /// <param name="readOkPriceRowList">readOkPriceRowList</param>
        internal ReadOutcomePriceRowList(ReadOkPriceRowList readOkPriceRowList)
        {
            // Each internal constructor fills one outcome; the other three properties stay null.
            ReadOkPriceRowList = readOkPriceRowList;
        }

        /// <summary>
        /// Initializes a new instance of the ReadOutcomePriceRowList class.
        /// </summary>
        /// <param name="readEmpty">readEmpty</param>
        internal ReadOutcomePriceRowList(ReadEmpty readEmpty)
        {
            // ReadEmpty is shared across outcome types; only the "ok" subtype is row-list
            // specific.
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Initializes a new instance of the ReadOutcomePriceRowList class.
        /// </summary>
        /// <param name="readFailed">readFailed</param>
        internal ReadOutcomePriceRowList(ReadFailed readFailed)
        {
            // ReadFailed stands for the wire value "error".
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Initializes a new instance of the ReadOutcomePriceRowList class.
        /// </summary>
        /// <param name="readDenied">readDenied</param>
        internal ReadOutcomePriceRowList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the enum from its string representation or throws
        /// </summary>
        /// <param name="value">String representation of the enum</param>
        /// <returns><see cref="KindEnum" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is ordinal and case sensitive; a null value throws NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns the enum from its string representation or a default value
        /// </summary>
        /// <param name="value">String representation of the enum</param>
        /// <returns><see cref="KindEnum" /></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for an unknown string; the converter turns that null into a
            // JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            return null;
        }

        /// <summary>
        /// Converts the enum into its json value
        /// </summary>
        /// <param name="value">String representation of the enum</param>
        /// <returns><see cref="KindEnum" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Must stay the exact inverse of the parsers and of the converter's discriminator
            // strings.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            if (value == KindEnum.Ok)
                return "ok";

            // Only hit for an int cast outside 1 to 4.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }


        /// <summary>
        /// Gets or Sets ReadOkPriceRowList
        /// </summary>
        public ReadOkPriceRowList? ReadOkPriceRowList { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public ReadEmpty? ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public ReadFailed? ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public ReadDenied? ReadDenied { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Output holds only the class name and no outcome data.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomePriceRowList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        #region Implementation of IValidatableObject

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No checks are made, so validation always passes.
            yield break;
        }

        #endregion Implementation of IValidatableObject

        #region Enums

        /// <summary>
        /// Defines KindEnum
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum DeniedEnum for denied
            /// </summary>
            Denied = 1,

            /// <summary>
            /// Enum EmptyEnum for empty
            /// </summary>
            Empty = 2,

            /// <summary>
            /// Enum ErrorEnum for error
            /// </summary>
            Error = 3,

            /// <summary>
            /// Enum OkEnum for ok
            /// </summary>
            Ok = 4,

        }
        #endregion Enums
}
}
