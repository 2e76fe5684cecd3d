using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// QuoteRequestDraft
    /// </summary>
    public class QuoteRequestDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuoteRequestDraft" /> class.
        /// </summary>
        /// <param name="planType">planType.</param>
        /// <param name="seats">seats.</param>
        /// <param name="projects">projects.</param>
        /// <param name="message">message.</param>
        [JsonConstructor]
        public QuoteRequestDraft(Option<PlanType?> planType = default, Option<int?> seats = default, Option<int?> projects = default, Option<string?> message = default)
        {
            // Each property is kept in an Option, so a property that was never given can be told
            // apart from one given as null, and only set values are validated.
            PlanTypeOption = planType;
            SeatsOption = seats;
            ProjectsOption = projects;
            MessageOption = message;
        }
        /// <summary>
        /// Used to track the state of PlanType
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PlanType?> PlanTypeOption { get; private set; }

        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType? PlanType { get { return this.PlanTypeOption.Value; } set { this.PlanTypeOption = new(value); } }
        /// <summary>
        /// Used to track the state of Seats
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> SeatsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public int? Seats { get { return this.SeatsOption.Value; } set { this.SeatsOption = new(value); } }
        /// <summary>
        /// Used to track the state of Projects
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public int? Projects { get { return this.ProjectsOption.Value; } set { this.ProjectsOption = new(value); } }
        /// <summary>
        /// Used to track the state of Message
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> MessageOption { get; private set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string? Message { get { return this.MessageOption.Value; } set { this.MessageOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("class QuoteRequestDraft {\n");
            stringBuilder.Append("  PlanType: ").Append(PlanType).Append("\n");
            stringBuilder.Append("  Seats: ").Append(Seats).Append("\n");
            stringBuilder.Append("  Projects: ").Append(Projects).Append("\n");
            stringBuilder.Append("  Message: ").Append(Message).Append("\n");
            stringBuilder.Append("}\n");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Seats must lie in 1..500 when set. A set null gives false on both comparisons and
            // passes, and so does an unset value.
            if (SeatsOption.IsSet && Seats > 500)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
            }

            if (SeatsOption.IsSet && Seats < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
            }

            // Projects must lie in 0..10000, so zero projects is allowed, unlike zero seats.
            if (ProjectsOption.IsSet && Projects > 10000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Projects, must be a value less than or equal to 10000.", new [] { "Projects" });
            }

            if (ProjectsOption.IsSet && Projects < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Projects, must be a value greater than or equal to 0.", new [] { "Projects" });
            }

            // The check passes at a length of exactly 2000 and fails at 2001, although the message
            // says "less than".
            if (Message != null && Message.Length > 2000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Message, length must be less than 2000.", new [] { "Message" });
            }
        }
    }
}
