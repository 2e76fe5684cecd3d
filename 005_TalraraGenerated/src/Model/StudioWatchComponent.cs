using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioWatchComponent
    /// </summary>
    public partial class StudioWatchComponent : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioWatchComponent" /> class.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <param name="since"></param>
        [JsonConstructor]
        public StudioWatchComponent(string id, string state, Option<DateTimeOffset?> since = default)
        {
            // No checks here; length limits are applied only by Validate, and null Id or State are
            // not refused by this type.
            Id = id;
            State = state;
            SinceOption = since;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public string State { get; set; }

        /// <summary>
        /// Used to track the state of Since
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> SinceOption { get; private set; }

        /// <summary>
        /// Gets or Sets Since
        /// </summary>
        [JsonPropertyName("since")]
        public DateTimeOffset? Since { get { return this.SinceOption.Value; } set { this.SinceOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioWatchComponent {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Since: ").Append(Since).Append("\n");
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
            // Lengths up to 40 pass and 41 or more fail, despite the message wording; null is not
            // reported.
            if (this.Id != null && this.Id.Length > 40)
            {
                yield return new ValidationResult("Invalid value for Id, length must be less than 40.", new [] { "Id" });
            }

            // State follows the same rule with a limit of 20, and both failures can be reported
            // together.
            if (this.State != null && this.State.Length > 20)
            {
                yield return new ValidationResult("Invalid value for State, length must be less than 20.", new [] { "State" });
            }

            yield break;
        }
    }
}
