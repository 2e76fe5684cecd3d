using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeCostLine
    /// </summary>
    public class ReadOutcomeCostLine : IValidatableObject
    {
        /// <summary>
        /// Each constructor sets one outcome property and leaves the others null.
        /// </summary>
        internal ReadOutcomeCostLine(ReadOkCostLine readOkCostLine)
        {
            ReadOkCostLine = readOkCostLine;
        }

        internal ReadOutcomeCostLine(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeCostLine(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeCostLine(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1,
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is case-sensitive and ordinal. A null value throws NullReferenceException
            // instead of NotImplementedException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // "ok", "empty" and "error" return null here because KindEnum holds only Denied.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        /// <summary>
        /// Returns a <see cref="string"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            // This is reachable only through an undefined integer cast to KindEnum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkCostLine
        /// </summary>
        public ReadOkCostLine ReadOkCostLine { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public ReadEmpty ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public ReadFailed ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // No state is printed, so all instances render alike.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostLine {\n");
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
            foreach (var x in BaseValidate(validationContext)) yield return x;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No property rules are checked, so validation always succeeds, including when all
            // four outcome properties are null.
            yield break;
        }
    }
}
