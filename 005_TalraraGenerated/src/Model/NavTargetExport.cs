using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NavTargetExport
    /// </summary>
    public class NavTargetExport: IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Export for value: export
            /// </summary>
            Export = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // Exact, case-sensitive match; anything else throws NotImplementedException.
            if (value.Equals("export"))
                return ScreenEnum.Export;

            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Returns null on a miss so the converter can raise JsonException.
            if (value.Equals("export"))
                return ScreenEnum.Export;

            return null;
        }
        /// <summary>
        /// Converts the ScreenEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            if (value == ScreenEnum.Export)
                return "export";

            // Reached only for an out-of-range value cast into the enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NavTargetExport" /> class.
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="projectId"></param>
        /// <param name="jobId"></param>
        [JsonConstructor]
        public NavTargetExport(ScreenEnum screen, string projectId, string jobId)
        {
            // No checks here; the converter rejects nulls and Validate reports empty strings.
            Screen = screen;
            ProjectId = projectId;
            JobId = jobId;
        }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets JobId
        /// </summary>
        [JsonPropertyName("jobId")]
        public string JobId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new();
            sb.Append("class NavTargetExport {\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  JobId: ").Append(JobId).Append("\n");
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
            // ProjectId (string) minLength
            if (ProjectId != null && ProjectId.Length < 1)
            {
                // Only an empty string fails, since the test is Length < 1; null is skipped.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });
            }

            // JobId (string) minLength
            if (JobId != null && JobId.Length < 1)
            {
                // Same rule as ProjectId: empty fails, one character passes.
                yield return new ValidationResult("Invalid value for JobId, length must be greater than 1.", new[] { "JobId" });
            }

            yield break;
        }
    }
}
