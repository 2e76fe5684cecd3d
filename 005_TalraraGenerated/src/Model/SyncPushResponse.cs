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
    public class SyncPushResponse : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyncPushResponse" /> class.
        /// </summary>
        /// <param name="results"></param>
        /// <param name="cursor"></param>
        [JsonConstructor]
        public SyncPushResponse(List<SyncOpResult> results, string cursor)
        {
            // Arguments are stored as given; nulls are caught only when the response is
            // serialized.
            Results = results;
            Cursor = cursor;
        }

        /// <summary>
        /// Gets or Sets Results
        /// </summary>
        [JsonPropertyName("results")]
        public List<SyncOpResult> Results { get; set; }

        /// <summary>
        /// Cursor of the last processed op. Persist it and pass as &lt;code&gt;since&lt;/code&gt; to pull only newer server changes. Empty when no op was processed.
        /// </summary>
        /// <value>Cursor of the last processed op. Persist it and pass as &lt;code&gt;since&lt;/code&gt; to pull only newer server changes. Empty when no op was processed.</value>
        [JsonPropertyName("cursor")]
        public string Cursor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SyncPushResponse {\n");
            // A list appends its type name, not the results.
            sb.Append("  Results: ").Append(Results).Append("\n");
            sb.Append("  Cursor: ").Append(Cursor).Append("\n");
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
            // Nothing is checked, so an empty results list and an empty cursor both pass
            // validation.
            yield break;
        }
    }

}
