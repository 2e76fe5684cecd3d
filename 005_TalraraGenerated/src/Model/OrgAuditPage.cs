using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OrgAuditPage
    /// </summary>
    public class OrgAuditPage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrgAuditPage" /> class.
        /// </summary>
        /// <param name="items">items (required).</param>
        /// <param name="next">Opaque continuation cursor (SequenceNumber of the oldest row in this page); null when there are no further pages..</param>
        [JsonConstructor]
        public OrgAuditPage(List<OrgAuditRow> items, string? next = null)
        {
            // No check here rejects a null or empty Items.
            Items = items;
            Next = next;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<OrgAuditRow> Items { get; set; }

        /// <summary>
        /// Opaque continuation cursor (SequenceNumber of the oldest row in this page); null when there are no further pages.
        /// </summary>
        /// <value>Opaque continuation cursor (SequenceNumber of the oldest row in this page); null when there are no further pages.</value>
        [JsonPropertyName("next")]
        public string? Next { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class OrgAuditPage {\n");
            // Appending the list prints its type name, not the rows it holds.
            sb.Append("  Items: ").Append(Items).Append("\n");
            sb.Append("  Next: ").Append(Next).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A null Next marks the last page and skips this check. A cursor of exactly 200
            // characters passes. Only the length is checked here, not the content.
            if (Next != null && Next.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Next, length must be less than 200.", new [] { "Next" });
            }

            yield break;
        }
    }
}
