using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NavTargetIpc
    /// </summary>
    public class NavTargetIpc: IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Ipc for value: ipc
            /// </summary>
            Ipc = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // Exact, case-sensitive match on "ipc".
            if (value.Equals("ipc"))
                return ScreenEnum.Ipc;

            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing so a caller can choose its own error.
            if (value.Equals("ipc"))
                return ScreenEnum.Ipc;

            return null;
        }
        /// <summary>
        /// Converts the ScreenEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            // Ipc is the only member, so only an out-of-range cast reaches the throw.
            if (value == ScreenEnum.Ipc)
                return "ipc";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NavTargetIpc" /> class.
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="projectId"></param>
        /// <param name="no"></param>
        [JsonConstructor]
        public NavTargetIpc(ScreenEnum screen, string projectId, int no)
        {
            // An int No cannot be null; a zero or negative number is accepted here and only
            // reported by Validate.
            Screen = screen;
            ProjectId = projectId;
            No = no;
        }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets No
        /// </summary>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new();
            sb.Append("class NavTargetIpc {\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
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
                // Only the empty string fails the length check; null is skipped.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });
            }

            // No (int) minimum
            if (No < (int)1)
            {
                yield return new ValidationResult("Invalid value for No, must be a value greater than or equal to 1.", new[] { "No" });
            }

            yield break;
        }
    }
}
