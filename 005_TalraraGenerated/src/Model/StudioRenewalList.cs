using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Orgs nearing the end of their period.
    /// </summary>
    public class StudioRenewalList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioRenewalList" /> class.
        /// </summary>
        /// <param name="items">items (required).</param>
        [JsonConstructor]
        public StudioRenewalList(List<StudioRenewal> items)
        {
            // The list reference is stored as given, so later changes to the caller's list show
            // through Items.
            Items = items;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<StudioRenewal> Items { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioRenewalList {\n");
            // Appending a List calls its ToString, which prints the type name rather than the
            // items.
            sb.Append("  Items: ").Append(Items).Append("\n");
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
            // No rules at this level. Items and the entries' own Validate are not checked from
            // here.
            yield break;
        }
    }
}
