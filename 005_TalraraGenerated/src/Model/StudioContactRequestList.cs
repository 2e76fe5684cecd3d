using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One page of contact requests, with an optional token for fetching the next page.
    /// </summary>
    public class StudioContactRequestList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioContactRequestList" /> class.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="next"></param>
        [JsonConstructor]
        public StudioContactRequestList(List<StudioContactRequest> items, Option<string?> next = default)
        {
            // Items is stored as given; a null list is not rejected here but fails when the list
            // is written.
            Items = items;
            // Leaving next out keeps the option unset, so the field is left out when written;
            // passing null makes it a set null.
            NextOption = next;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<StudioContactRequest> Items { get; set; }

        /// <summary>
        /// Used to track the state of Next
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Next
        /// </summary>
        [JsonPropertyName("next")]
        public string? Next { get { return this.NextOption.Value; } set { this.NextOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioContactRequestList {\n");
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
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is checked, so validation always succeeds.
            yield break;
        }


    }
}
