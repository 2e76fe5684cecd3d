using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Envelope: advance payment ledger.
    /// </summary>
    public class ReadOkAdvancePaymentList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkAdvancePaymentList" /> class.
        /// </summary>
        /// <param name="kind">Envelope: advance payment ledger.</param>
        /// <param name="value">Estimated-chain advances vs estimated billed.</param>
        [JsonConstructor]
        public ReadOkAdvancePaymentList(KindEnum kind, System.Collections.Generic.List<AdvancePayment> value)
        {
            // The list is stored as passed, not copied, so later changes to it show through Value.
            Kind = kind;
            Value = value;
        }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for ok
            /// </summary>
            Ok = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        /// <param name="value">The <see cref="string" /> to convert.</param>
        /// <returns>Returns a <see cref="KindEnum" /></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Only the exact lowercase "ok" maps to a kind; anything else throws.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        /// <param name="value">The <see cref="string" /> to convert.</param>
        /// <returns>Returns a <see cref="KindEnum" /></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for any other string; a null argument throws on Equals.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            return null;
        }

        /// <summary>
        /// Returns a <see cref="string" />
        /// </summary>
        /// <param name="value">The <see cref="KindEnum" /> to convert.</param>
        /// <returns>Returns a <see cref="string" /></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // A cast value other than Ok, such as 0, reaches the throw below.
            if (value == KindEnum.Ok)
                return "ok";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Envelope: advance payment ledger.
        /// </summary>
        /// <value>Envelope: advance payment ledger.</value>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Estimated-chain advances vs estimated billed — this-period deduction only; advance is not invoiced, reversible estimated (never certified for statutory until export hash ladder).
        /// </summary>
        /// <value>Estimated-chain advances vs estimated billed — this-period deduction only; advance is not invoiced, reversible estimated (never certified for statutory until export hash ladder).</value>
        [JsonPropertyName("value")]
        public System.Collections.Generic.List<AdvancePayment> Value { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("class ReadOkAdvancePaymentList {\n");
            stringBuilder.Append("  Kind: ").Append(Kind).Append("\n");
            // Appending the list prints its type name, not the advance payments it holds.
            stringBuilder.Append("  Value: ").Append(Value).Append("\n");
            stringBuilder.Append("}\n");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Validates the properties of this instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation results</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules apply here, so an empty or null list passes; presence is only checked by
            // the JSON converter when present.
            yield break;
        }
    }
}
