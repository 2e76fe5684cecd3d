using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    /// <summary>
    /// ProjectOption
    /// </summary>
    public class ProjectOption : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectOption" /> class.
        /// </summary>
        /// <param name="projects">projects (required)</param>
        /// <param name="pack">pack (required)</param>
        /// <param name="singles">singles (required)</param>
        /// <param name="monthly">monthly</param>
[JsonConstructor]
        public ProjectOption(int projects, int pack, int singles, Option<string?> monthly = default)
        {
            // Projects, Pack and Singles are plain ints, so a missing value cannot be told from
            // zero; only Monthly keeps set-or-unset state.
            Projects = projects;
            Pack = pack;
            Singles = singles;
            // A default Option leaves Monthly unset, so the key is left out on write instead of
            // being written as null.
            MonthlyOption = monthly;
        }


        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public int Projects { get; set; }

        /// <summary>
        /// Gets or Sets Pack
        /// </summary>
        [JsonPropertyName("pack")]
        public int Pack { get; set; }

        /// <summary>
        /// Gets or Sets Singles
        /// </summary>
        [JsonPropertyName("singles")]
        public int Singles { get; set; }


        /// <summary>
        /// Used to track the state of Monthly
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> MonthlyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Monthly
        /// </summary>
        [JsonPropertyName("monthly")]
        public string? Monthly { get { return this.MonthlyOption.Value; } set { this.MonthlyOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProjectOption {\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("  Pack: ").Append(Pack).Append("\n");
            sb.Append("  Singles: ").Append(Singles).Append("\n");
            sb.Append("  Monthly: ").Append(Monthly).Append("\n");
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
            // Projects (int) minimum
            if (this.Projects < (int)0)
            {
                // Zero is allowed; only negative counts fail, and each failing field yields its
                // own result.
                yield return new ValidationResult("Invalid value for Projects, must be a value greater than or equal to 0.", [ "Projects" ]);
            }

            // Pack (int) minimum
            if (this.Pack < (int)0)
            {
                yield return new ValidationResult("Invalid value for Pack, must be a value greater than or equal to 0.", [ "Pack" ]);
            }

            // Singles (int) minimum
            if (this.Singles < (int)0)
            {
                yield return new ValidationResult("Invalid value for Singles, must be a value greater than or equal to 0.", [ "Singles" ]);
            }

            // Monthly (string) pattern
            Regex regexMonthly = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Monthly is a digit string rather than a number, with an optional leading minus, so
            // "-120" passes and "12.5", "" and "+3" fail. An unset or null Monthly is not checked.
            if (this.MonthlyOption.Value != null && !regexMonthly.Match(this.MonthlyOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for Monthly, must match a pattern of " + regexMonthly, [ "Monthly" ]);
            }
        }
    }
