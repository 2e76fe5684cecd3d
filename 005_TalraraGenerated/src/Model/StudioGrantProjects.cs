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
    /// StudioGrantProjects
    /// </summary>
    public partial class StudioGrantProjects : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioGrantProjects" /> class.
        /// </summary>
        /// <param name="extra">extra.</param>
        /// <param name="unlimited">unlimited.</param>
        [JsonConstructor]
        public StudioGrantProjects(Option<int?> extra = default, Option<bool?> unlimited = default)
        {
            // Both fields are optional; leaving them unset means they are omitted on write.
            ExtraOption = extra;
            UnlimitedOption = unlimited;
        }

        /// <summary>
        /// Used to track Option{T} states.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> ExtraOption { get; private set; }

        /// <summary>
        /// Used to track Option{T} states.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> UnlimitedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Extra
        /// </summary>
        [JsonPropertyName("extra")]
        public int? Extra { get { return this.ExtraOption.Value; } set { this.ExtraOption = new(value); } }

        /// <summary>
        /// Gets or Sets Unlimited
        /// </summary>
        [JsonPropertyName("unlimited")]
        public bool? Unlimited { get { return this.UnlimitedOption.Value; } set { this.UnlimitedOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioGrantProjects {\n");
            sb.Append("  Extra: ").Append(Extra).Append("\n");
            sb.Append("  Unlimited: ").Append(Unlimited).Append("\n");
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
            // Range checks run only when Extra was set; an unset value is never validated.
            if (this.ExtraOption.IsSet)
                if (ExtraOption.Value > 10000)
                {
                    // Extra must lie in 0 to 10000 inclusive, e.g. 10000 passes and 10001 fails.
                    yield return new ValidationResult("Invalid value for Extra, must be a value less than or equal to 10000.", new [] { "Extra" });
                }

            // A null Extra compares false in both checks, so it produces no result here.
            if (this.ExtraOption.IsSet)
                if (ExtraOption.Value < 0)
                {
                    yield return new ValidationResult("Invalid value for Extra, must be a value greater than or equal to 0.", new [] { "Extra" });
                }
        }
    }
}
