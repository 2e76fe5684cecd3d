using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Envelope: activity page slice.
    /// </summary>
    public class ReadOkActivityPage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkActivityPage" /> class.
        /// </summary>
        /// <param name="kind">Envelope: activity page slice.</param>
        /// <param name="value">Page from the Estimated-chain layer; read-only echo.</param>
        [JsonConstructor]
        public ReadOkActivityPage(KindEnum kind, ActivityPage value)
        {
            // No check is made here that Value is non-null; the JSON converter enforces it when
            // reading and writing.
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
            // Only the exact lowercase "ok" is accepted; this envelope has no other kind.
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
            // Returns null for anything but "ok"; a null argument throws on Equals.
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
        /// Envelope: activity page slice.
        /// </summary>
        /// <value>Envelope: activity page slice.</value>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Page from the Estimated-chain layer; read-only echo (never certified until export hash ladder).
        /// </summary>
        /// <value>Page from the Estimated-chain layer; read-only echo (never certified until export hash ladder).</value>
        [JsonPropertyName("value")]
        public ActivityPage Value { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("class ReadOkActivityPage {\n");
            stringBuilder.Append("  Kind: ").Append(Kind).Append("\n");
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
            // No rules apply; the required fields are enforced by the JSON converter, not here.
            yield break;
        }
    }
}
