#nullable enable

using System;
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
    /// StudioDeletionRequest
    /// </summary>
    public partial class StudioDeletionRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioDeletionRequest" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="createdAt">CreatedAt</param>
        /// <param name="email">Email</param>
        /// <param name="message">Message</param>
        /// <param name="source">Source</param>
        /// <param name="handled">Handled</param>
        /// <param name="handledAt">HandledAt</param>
        /// <param name="handledBy">HandledBy</param>
        /// <param name="outcome">Outcome</param>
        [JsonConstructor]
        public StudioDeletionRequest(Guid id, DateTimeOffset createdAt, string email, string message, SourceEnum source, bool handled, Option<DateTimeOffset?> handledAt = default, Option<string?> handledBy = default, Option<string?> outcome = default)
        {
            Id = id;
            CreatedAt = createdAt;
            Email = email;
            Message = message;
            Source = source;
            Handled = handled;
            HandledAtOption = handledAt;
            HandledByOption = handledBy;
            OutcomeOption = outcome;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [JsonPropertyName("source")]
        public SourceEnum Source { get; set; }

        /// <summary>
        /// Gets or Sets Handled
        /// </summary>
        [JsonPropertyName("handled")]
        public bool Handled { get; set; }

        /// <summary>
        /// Used to track the state of HandledAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> HandledAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets HandledAt
        /// </summary>
        [JsonPropertyName("handledAt")]
        public DateTimeOffset? HandledAt { get { return this.HandledAtOption; } set { this.HandledAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of HandledBy
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> HandledByOption { get; private set; }

        /// <summary>
        /// Gets or Sets HandledBy
        /// </summary>
        [JsonPropertyName("handledBy")]
        public string? HandledBy { get { return this.HandledByOption; } set { this.HandledByOption = new(value); } }

        /// <summary>
        /// Used to track the state of Outcome
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> OutcomeOption { get; private set; }

        /// <summary>
        /// Gets or Sets Outcome
        /// </summary>
        [JsonPropertyName("outcome")]
        public string? Outcome { get { return this.OutcomeOption; } set { this.OutcomeOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioDeletionRequest {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  Handled: ").Append(Handled).Append("\n");
            sb.Append("  HandledAt: ").Append(HandledAt).Append("\n");
            sb.Append("  HandledBy: ").Append(HandledBy).Append("\n");
            sb.Append("  Outcome: ").Append(Outcome).Append("\n");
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
            yield break;
        }
    }
}
