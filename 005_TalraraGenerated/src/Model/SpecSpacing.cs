namespace Talrara.Generated.Model
{
    
    
    /// <summary>
    /// SpecSpacing
    /// </summary>
    public class SpecSpacing : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecSpacing" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="dia">dia</param>
        /// <param name="spacing">spacing</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public SpecSpacing(KindEnum kind, decimal dia, decimal spacing)
        {
            // The constructor stores values as given and checks nothing; any decimal, including
            // zero or negative, is accepted for Dia and Spacing.
            Kind = kind;
            Dia = dia;
            Spacing = spacing;
        }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Spacing for value: spacing
            /// </summary>
            Spacing = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The matching <see cref="KindEnum"/>.</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Spacing" or "SPACING" falls through to
            // the exception below.
            if (value.Equals("spacing"))
                return KindEnum.Spacing;

            // This throws NotImplementedException rather than a format exception, so callers
            // catching FormatException or JsonException will not see unknown kinds here.
            throw new System.NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>, or null when the value is not known
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The matching <see cref="KindEnum"/> or null.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same exact, case-sensitive match as KindEnumFromString; a null value throws
            // NullReferenceException on the Equals call instead of returning null.
            if (value.Equals("spacing"))
                return KindEnum.Spacing;

            // Returning null lets the converter decide how an unknown kind fails.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Adding a member to KindEnum without a branch here makes serialization throw for that
            // member.
            if (value == KindEnum.Spacing)
                return "spacing";

            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Dia
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("dia")]
        public decimal Dia { get; set; }

        /// <summary>
        /// Gets or Sets Spacing
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("spacing")]
        public decimal Spacing { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class SpecSpacing {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Dia: ").Append(Dia).Append("\n");
            sb.Append("  Spacing: ").Append(Spacing).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Validates all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No range or length rules exist for this model, so validation always succeeds.
            yield break;
        }
    }
}
