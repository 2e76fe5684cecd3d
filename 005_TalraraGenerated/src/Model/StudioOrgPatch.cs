#nullable enable

using System;
using System.Collections;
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
    /// StudioOrgPatch
    /// </summary>
    public class StudioOrgPatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgPatch" /> class.
        /// </summary>
        /// <param name="reason">reason</param>
        /// <param name="name">name</param>
        /// <param name="suspended">suspended</param>
        /// <param name="archived">archived</param>
        [JsonConstructor]
        public StudioOrgPatch(string reason, Option<string?> name = default, Option<bool?> suspended = default, Option<bool?> archived = default)
        {
            // Reason is the only required value. The other three stay unset unless given or
            // assigned.
            Reason = reason;
            // The Options keep unset apart from set to null, so a change request can carry only
            // the fields it names.
            NameOption = name;
            SuspendedOption = suspended;
            ArchivedOption = archived;
        }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Used to track the state of Name
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption.Value; } set { this.NameOption = new(value); } }

        /// <summary>
        /// Used to track the state of Suspended
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SuspendedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Suspended
        /// </summary>
        [JsonPropertyName("suspended")]
        public bool? Suspended { get { return this.SuspendedOption.Value; } set { this.SuspendedOption = new(value); } }

        /// <summary>
        /// Used to track the state of Archived
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ArchivedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Archived
        /// </summary>
        [JsonPropertyName("archived")]
        public bool? Archived { get { return this.ArchivedOption.Value; } set { this.ArchivedOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioOrgPatch {\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Suspended: ").Append(Suspended).Append("\n");
            sb.Append("  Archived: ").Append(Archived).Append("\n");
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
            // Reason allows up to 500 characters; 501 or more fails.
            if (this.Reason != null) {
                if (this.Reason.Length > 500) {
                    yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", [ "Reason" ]);
                }
            }
            // Name allows up to 200 characters; 201 or more fails. A null Name skips both Name
            // checks.
            if (this.Name != null) {
                if (this.Name.Length > 200) {
                    yield return new ValidationResult("Invalid value for Name, length must be less than 200.", [ "Name" ]);
                }
            }
            if (this.Name != null) {
                // Length below 1 means the empty string. A name, when given, must have at least
                // one character, so 1 passes.
                if (this.Name.Length < 1) {
                    yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", [ "Name" ]);
                }
            }
        }
    }
}
