namespace Talrara.Generated.Model
{
    
    
    /// <summary>
    /// StaffAuditPage
    /// </summary>
    public class StaffAuditPage : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StaffAuditPage" /> class.
        /// </summary>
        /// <param name="entries">entries</param>
        /// <param name="next">next</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public StaffAuditPage(System.Collections.Generic.List<StaffAuditEntry> entries, string? next = null)
        {
            // Entries is stored as given; null is not rejected here.
            Entries = entries;
            Next = next;
        }

        /// <summary>
        /// Gets or Sets Entries
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("entries")]
        public System.Collections.Generic.List<StaffAuditEntry> Entries { get; set; }

        /// <summary>
        /// Gets or Sets Next
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("next")]
        public string? Next { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class StaffAuditPage {\n");
            // Casting to object makes Append print the list type name, not its entries.
            sb.Append("  Entries: ").Append((object)Entries).Append("\n");
            // A null Next appends nothing, which is how the last page shows.
            sb.Append("  Next: ").Append(Next).Append("\n");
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
            // Next (string) maxLength
            if (this.Next != null && this.Next.Length > 200)
            {
                // The check is Length > 200, so a token of exactly 200 characters passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Next, length must be less than 200.", new[] { "Next" });
            }

            yield break;
        }
    }
}
