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
    /// StudioGrantRequest
    /// </summary>
    public partial class StudioGrantRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioGrantRequest" /> class.
        /// </summary>
        /// <param name="planType">planType (required).</param>
        /// <param name="seats">seats (required).</param>
        /// <param name="periodEnd">periodEnd (required).</param>
        /// <param name="projects">projects.</param>
        [JsonConstructor]
        public StudioGrantRequest(PlanType planType, int seats, DateTimeOffset? periodEnd = default, Option<StudioGrantProjects?> projects = default)
        {
            // PeriodEnd is required on the wire but may be null, so it is a plain nullable rather
            // than an Option.
            PlanType = planType;
            Seats = seats;
            PeriodEnd = periodEnd;
            // Projects keeps its Option so an absent value is omitted on write.
            ProjectsOption = projects;
        }

        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType PlanType { get; set; }

        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public int Seats { get; set; }

        /// <summary>
        /// Gets or Sets PeriodEnd
        /// </summary>
        [JsonPropertyName("periodEnd")]
        public DateTimeOffset? PeriodEnd { get; set; }

        /// <summary>
        /// Used to track Option{T} states.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<StudioGrantProjects?> ProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public StudioGrantProjects? Projects { get { return this.ProjectsOption.Value; } set { this.ProjectsOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioGrantRequest {\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append("\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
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
            // Seats must lie in 1 to 500 inclusive; 0 and 501 each give one result.
            if (this.Seats > 500)
            {
                yield return new ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
            }

            if (this.Seats < 1)
            {
                yield return new ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
            }
        }
    }
}
