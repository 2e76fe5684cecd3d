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
    public class ReadOutcomePricePointList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the ReadOutcomePricePointList class.
        /// </summary>
        /// <param name="readOkPricePointList">readOkPricePointList</param>
        internal ReadOutcomePricePointList(ReadOkPricePointList readOkPricePointList)
        {
            // Each constructor sets exactly one subtype, so an instance read from JSON holds one
            // outcome and the rest stay null.
            ReadOkPricePointList = readOkPricePointList;
        }

        /// <summary>
        /// Initializes a new instance of the ReadOutcomePricePointList class.
        /// </summary>
        /// <param name="readEmpty">readEmpty</param>
        internal ReadOutcomePricePointList(ReadEmpty readEmpty)
        {
            // ReadEmpty is shared with the other outcome types; only the "ok" subtype is specific
            // to price point lists.
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Initializes a new instance of the ReadOutcomePricePointList class.
        /// </summary>
        /// <param name="readFailed">readFailed</param>
        internal ReadOutcomePricePointList(ReadFailed readFailed)
        {
            // ReadFailed is the type chosen for the wire value "error".
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Initializes a new instance of the ReadOutcomePricePointList class.
        /// </summary>
        /// <param name="readDenied">readDenied</param>
        internal ReadOutcomePricePointList(ReadDenied readDenied)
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
            // Comparison is ordinal and case sensitive, so "Ok" or "OK" is rejected; a null value
            // throws NullReferenceException.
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
            // Same mapping as KindEnumFromString but returns null on an unknown string, which the
            // converter turns into a JsonException.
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
            // Inverse of the parsing methods; the four strings must stay in step with them and
            // with the converter's discriminator checks.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            if (value == KindEnum.Ok)
                return "ok";

            // Only reachable for a value cast from an int outside 1 to 4.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }


        /// <summary>
        /// Gets or Sets ReadOkPricePointList
        /// </summary>
        public ReadOkPricePointList? ReadOkPricePointList { get; set; }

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
            // Prints only the class name; none of the outcome properties appear.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomePricePointList {\n");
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
            // No rules are checked, so validation always succeeds whatever outcome is held.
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
