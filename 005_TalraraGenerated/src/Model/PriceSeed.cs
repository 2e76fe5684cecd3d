namespace Talrara.Generated.Model {
    /// <summary>
    /// PriceSeed
    /// </summary>
    public class PriceSeed : System.ComponentModel.DataAnnotations.IValidatableObject {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PriceSeed" /> class.
        /// </summary>
        /// <param name="region">region (required).</param>
        /// <param name="materials">materials (required).</param>
        /// <param name="labour">labour (required).</param>
        /// <param name="plant">plant (required).</param>
        /// <param name="source">source (required).</param>
        /// <param name="asOf">asOf (required).</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public PriceSeed(string region, int materials, int labour, int plant, string source, System.DateOnly asOf) {
            // Values are stored as given. The non-negative rule for the three figures is enforced
            // only when Validate is run, not by this constructor.
            Region = region;
            Materials = materials;
            Labour = labour;
            Plant = plant;
            Source = source;
            AsOf = asOf;
        }
        

        /// <summary>
        /// Gets or Sets Region
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("region")]
        public string Region { get; set; }

        /// <summary>
        /// Gets or Sets Materials
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("materials")]
        public int Materials { get; set; }

        /// <summary>
        /// Gets or Sets Labour
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("labour")]
        public int Labour { get; set; }

        /// <summary>
        /// Gets or Sets Plant
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("plant")]
        public int Plant { get; set; }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("source")]
        public string Source { get; set; }

        /// <summary>
        /// Gets or Sets AsOf
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("asOf")]
        public System.DateOnly AsOf { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This output is only for display. AsOf is formatted with the current culture, so it
            // is not a stable serialised form.
            var sb = new System.Text.StringBuilder();
            sb.Append("class PriceSeed {\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("  Materials: ").Append(Materials).Append("\n");
            sb.Append("  Labour: ").Append(Labour).Append("\n");
            sb.Append("  Plant: ").Append(Plant).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Materials (int) minimum
            if (Materials < (int)0)
            {
                // Each figure is checked on its own, so one seed can yield up to three results,
                // one for each negative figure. Zero passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Materials, must be a value greater than or equal to 0.", new [] { "Materials" });
            }
            // Labour (int) minimum
            if (Labour < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Labour, must be a value greater than or equal to 0.", new [] { "Labour" });
            }
            // Plant (int) minimum
            if (Plant < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Plant, must be a value greater than or equal to 0.", new [] { "Plant" });
            }
        }
    }
}
