using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OpsConsoleAuditPage
    /// </summary>
    public class OpsConsoleAuditPage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsConsoleAuditPage" /> class.
        /// </summary>
        [JsonConstructor]
        public OpsConsoleAuditPage(List<OpsConsoleAuditEntry> items, long? next = default)
        {
            // Items is stored as given, with no null check; the page converter's Write throws if
            // it is null.
            Items = items;
            // A null Next is kept as null; it is still written as an explicit JSON null.
            Next = next;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<OpsConsoleAuditEntry> Items { get; set; }

        /// <summary>
        /// Gets or Sets Next
        /// </summary>
        [JsonPropertyName("next")]
        public long? Next { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OpsConsoleAuditPage {\n");
            // A List prints its type name here, not its entries.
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
            // No rules are checked; validation always succeeds with no results.
            yield break;
        }
    }
}
