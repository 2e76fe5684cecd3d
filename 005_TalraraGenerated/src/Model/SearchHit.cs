using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One result in the typed-ERROR shape: navigable kind-tagged target plus visible bilingual labels.
    /// </summary>
    public class SearchHit : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchHit" /> class.
        /// </summary>
        /// <param name="kind">kind (required).</param>
        /// <param name="id">Kind-tagged navigable identifier (validate as EntityRef).&#10;Minimum length: 1.</param>
        /// <param name="title">title (required).</param>
        /// <param name="target">target (required).</param>
        /// <param name="subtitle">subtitle.</param>
        /// <param name="projectId">Present only for item/sheet/ipc/variation hits; never for price/person/project.&#10;Minimum length: 1.</param>
        [JsonConstructor]
        public SearchHit(SearchKind kind, string id, string title, NavTarget target, string? subtitle = default, string? projectId = default)
        {
            // No argument checks are made here; required values are enforced only by the JSON
            // converter and by Validate.
            Kind = kind;
            Id = id;
            Title = title;
            Target = target;
            Subtitle = subtitle;
            ProjectId = projectId;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public SearchKind Kind { get; set; }

        /// <summary>
        /// Kind-tagged navigable identifier (validate as EntityRef).
        /// </summary>
        /// <value>Kind-tagged navigable identifier (validate as EntityRef).</value>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [JsonPropertyName("title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets Target
        /// </summary>
        [JsonPropertyName("target")]
        public NavTarget Target { get; set; }

        /// <summary>
        /// Gets or Sets Subtitle
        /// </summary>
        [JsonPropertyName("subtitle")]
        public string? Subtitle { get; set; }

        /// <summary>
        /// Present only for item/sheet/ipc/variation hits; never for price/person/project.
        /// </summary>
        /// <value>Present only for item/sheet/ipc/variation hits; never for price/person/project.</value>
        [JsonPropertyName("projectId")]
        public string? ProjectId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SearchHit {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
            sb.Append("  Target: ").Append(Target).Append("\n");
            sb.Append("  Subtitle: ").Append(Subtitle).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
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
            // Id (string) minLength
            if (Id != null && Id.Length < 1)
            {
                // The condition rejects only the empty string (length 0); a one-character Id
                // passes even though the message says greater than 1.
                yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
            }

            // ProjectId (string) minLength
            if (ProjectId != null && ProjectId.Length < 1)
            {
                // Same rule as Id: only an empty ProjectId fails, and null is accepted because the
                // property is optional.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }
        }
    }
}
