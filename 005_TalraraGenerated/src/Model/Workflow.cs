using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Workflow
    /// </summary>
    public class Workflow : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Workflow" /> class.
        /// </summary>
        [JsonConstructor]
        public Workflow(WorkflowKind kind, WorkflowConfig config, bool isDefault, DateTimeOffset? updatedAt = default)
        {
            // Config is not null-checked here; the JSON converter refuses to write a Workflow
            // whose Config is null.
            Kind = kind;
            Config = config;
            IsDefault = isDefault;
            // Null means no timestamp; the converter still writes the key, as JSON null.
            UpdatedAt = updatedAt;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public WorkflowKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Config
        /// </summary>
        [JsonPropertyName("config")]
        public WorkflowConfig Config { get; set; }

        /// <summary>
        /// Gets or Sets IsDefault
        /// </summary>
        [JsonPropertyName("isDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Gets or Sets UpdatedAt
        /// </summary>
        [JsonPropertyName("updatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Workflow {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Config: ").Append(Config).Append("\n");
            sb.Append("  IsDefault: ").Append(IsDefault).Append("\n");
            sb.Append("  UpdatedAt: ").Append(UpdatedAt).Append("\n");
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
            // No rules: the constructor values are taken as given and Config's steps are not
            // validated from here.
            yield break;
        }
    }
}
