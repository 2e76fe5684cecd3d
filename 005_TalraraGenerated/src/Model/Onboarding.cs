using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Onboarding state for the current session: the step the user should be shown for this session (end the flow at 'complete' to move past its last step), the steps already finished, the steps the user skipped, and the project the session is scoped to (omitted when there is no active project)
    /// </summary>
    public class Onboarding : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Onboarding" /> class.
        /// </summary>
        /// <param name="step">step.</param>
        /// <param name="completed">Steps already finished.</param>
        /// <param name="skipped">Steps the user skipped.</param>
        /// <param name="projectId">The active project the session is scoped to; omitted when there is no active project. (default to null).</param>
        [JsonConstructor]
        public Onboarding(OnboardingStep step, List<OnboardingStep> completed, List<OnboardingStep> skipped, string? projectId = default)
        {
            // ProjectId may be null, meaning there is no active project. The other arguments are
            // stored unchecked.
            Step = step;
            Completed = completed;
            Skipped = skipped;
            ProjectId = projectId;
        }
        
        /// <summary>
        /// Gets or Sets Step
        /// </summary>
        [JsonPropertyName("step")]
        public OnboardingStep Step { get; set; }

        /// <summary>
        /// Steps already finished
        /// </summary>
        /// <value>Steps already finished</value>
        [JsonPropertyName("completed")]
        public List<OnboardingStep> Completed { get; set; }

        /// <summary>
        /// Steps the user skipped
        /// </summary>
        /// <value>Steps the user skipped</value>
        [JsonPropertyName("skipped")]
        public List<OnboardingStep> Skipped { get; set; }

        /// <summary>
        /// The active project the session is scoped to; omitted when there is no active project.
        /// </summary>
        /// <value>The active project the session is scoped to; omitted when there is no active project.</value>
        [JsonPropertyName("projectId")]
        public string? ProjectId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Onboarding {\n");
            sb.Append("  Step: ").Append(Step).Append("\n");
            sb.Append("  Completed: ").Append(Completed).Append("\n");
            sb.Append("  Skipped: ").Append(Skipped).Append("\n");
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
            if (ProjectId != null)
            {
                // This check applies only to a non-null id, so an empty string fails. A single
                // character passes despite the wording of the message.
                if (ProjectId.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
                }
            }
        }
    }
}
