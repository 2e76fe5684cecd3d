namespace Talrara.Generated.Model
{
    /// <summary>
    /// OpsEventPage
    /// </summary>
    public class OpsEventPage : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsEventPage" /> class.
        /// </summary>
        /// <param name="events">events</param>
        /// <param name="next">next (required if nullable)</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public OpsEventPage(System.Collections.Generic.List<OpsEventRecord> events, string next = null)
        {
            // Events is stored as given. The converter rejects a null list on read and write, but
            // this constructor does not check it.
            Events = events;
            // Next may be null, and the converter still writes it as an explicit JSON null rather
            // than leaving the key out.
            Next = next;
        }
        /// <summary>
        /// Gets or Sets Events
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("events")]
        public System.Collections.Generic.List<OpsEventRecord> Events { get; set; }
        /// <summary>
        /// Gets or Sets Next
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("next")]
        public string Next { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class OpsEventPage {\n");
            sb.Append("  Events: ").Append(Events).Append("\n");
            sb.Append("  Next: ").Append(Next).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        /// <summary>
        /// Results are yielded lazily, so nothing is checked until the caller enumerates them.
        /// </summary>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // A null Next passes. Exactly 200 characters also passes, while 201 yields one result
            // naming Next.
            if ((Next != null) && (Next.Length > 200))
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Next, length must be less than 200.", new[] { "Next" });
            }
        }
    }
}
