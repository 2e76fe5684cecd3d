using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffSessionList
    /// </summary>
    public class StaffSessionList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StaffSessionList" /> class.
        /// </summary>
        /// <param name="items">items (required).</param>
        [JsonConstructor]
        public StaffSessionList(List<StaffSessionRow> items)
        {
            // No null check here; a null Items is caught only when the list is written.
            Items = items;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<StaffSessionRow> Items { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffSessionList {\n");
            // Appends the list type name, not the rows.
            sb.Append("  Items: ").Append(Items).Append("\n");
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
            // No object-level rules; the rows are not validated from here.
            yield break;
        }
    }
}
