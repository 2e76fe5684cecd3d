using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// Wrapper for the "workflows" array; the list is required when read from JSON, but nothing in
    /// Validate checks it.
    /// </summary>
    public class WorkflowList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowList" /> class.
        /// </summary>
        [JsonConstructor]
        public WorkflowList(List<Workflow> workflows) {
            Workflows = workflows;
        }
        
        /// <summary>
        /// Gets or Sets Workflows
        /// </summary>
        [JsonPropertyName("workflows")]
        public List<Workflow> Workflows { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WorkflowList {\n");
            // Append on the list object writes its type name, not the items.
            sb.Append("  Workflows: ").Append(Workflows).Append("\n");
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
            // There are no rules for this model, so validation always passes.
            yield break;
        }
    }
}
