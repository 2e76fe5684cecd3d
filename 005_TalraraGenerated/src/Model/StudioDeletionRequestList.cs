using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioDeletionRequestList
    /// </summary>
    public partial class StudioDeletionRequestList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioDeletionRequestList" /> class.
        /// </summary>
        /// <param name="items">items (required).</param>
        /// <param name="next">next.</param>
        [JsonConstructor]
        public StudioDeletionRequestList(List<StudioDeletionRequest> items, Option<string?> next = default)
        {
            // Items is stored as given; a null list is only caught when serializing.
            Items = items;
            // Keeping the Option preserves whether "next" was absent or null for the writer.
            NextOption = next;
        }

        /// <summary>
        /// Used to track Option{T} states.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> NextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<StudioDeletionRequest> Items { get; set; }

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
            sb.Append("class StudioDeletionRequestList {\n");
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
            // No range rules exist for this type, so validation always succeeds.
            yield break;
        }
    }
}
