using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// 
    /// </summary>
    public class SyncPullPage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyncPullPage" /> class.
        /// </summary>
        /// <param name="changes"></param>
        /// <param name="cursor"></param>
        /// <param name="hasMore"></param>
        [JsonConstructor]
        public SyncPullPage(List<SyncChange> changes, string cursor, bool hasMore)
        {
            // No checks here; null arguments are stored as given and only caught when the page is
            // serialized.
            Changes = changes;
            Cursor = cursor;
            HasMore = hasMore;
        }

        /// <summary>
        /// Gets or Sets Changes
        /// </summary>
        [JsonPropertyName("changes")]
        public List<SyncChange> Changes { get; set; }

        /// <summary>
        /// Opaque position. Persist it on the device and pass it as &lt;code&gt;since&lt;/code&gt; next time.
        /// </summary>
        /// <value>Opaque position. Persist it on the device and pass it as &lt;code&gt;since&lt;/code&gt; next time.</value>
        [JsonPropertyName("cursor")]
        public string Cursor { get; set; }

        /// <summary>
        /// An audit page is full; call again to continue. False means you\&#39;re caught up.
        /// </summary>
        /// <value>An audit page is full; call again to continue. False means you\&#39;re caught up.</value>
        [JsonPropertyName("hasMore")]
        public bool HasMore { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SyncPullPage {\n");
            // A list appends its type name rather than its items, so this text does not show the
            // changes themselves.
            sb.Append("  Changes: ").Append(Changes).Append("\n");
            sb.Append("  Cursor: ").Append(Cursor).Append("\n");
            sb.Append("  HasMore: ").Append(HasMore).Append("\n");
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
            // No rules are checked, so any combination of values, including an empty list, passes
            // validation.
            yield break;
        }
    }

}
