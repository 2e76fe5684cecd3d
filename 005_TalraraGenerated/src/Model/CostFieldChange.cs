namespace Talrara.Generated.Model {
    /// <summary>
    /// Single field diff line. SystemJson serialised ↓ string and rendered verbatim in the panel.
    /// </summary>
    public class CostFieldChange : System.ComponentModel.DataAnnotations.IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostFieldChange" /> class.
        /// </summary>
        /// <param name="field">field (required).</param>
        /// <param name="before">before.</param>
        /// <param name="after">after.</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public CostFieldChange(string @field, string? before = default, string? after = default) {
            // No null checks are made here. The JSON converter enforces that Field is non-null on
            // read and on write.
            Field = @field;
            Before = before;
            After = after;
        }

        /// <summary>
        /// Gets or Sets Field
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("field")]
        public string Field { get; set; }

        /// <summary>
        /// Gets or Sets Before
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("before")]
        public string? Before { get; set; }

        /// <summary>
        /// Gets or Sets After
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("after")]
        public string? After { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("class CostFieldChange {\n");
            sb.Append("  Field: ").Append(Field).Append("\n");
            sb.Append("  Before: ").Append(Before).Append("\n");
            sb.Append("  After: ").Append(After).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext) {
            // No rules are applied. Field being non-null is enforced only by the JSON converter.
            yield break;
        }
    }
}
