using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NavTargetBoq
    /// </summary>
    public class NavTargetBoq: IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Boq for value: boq
            /// </summary>
            Boq = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // Match is exact and case-sensitive; "Boq" or " boq" fall through to the exception.
            if (value.Equals("boq"))
                return ScreenEnum.Boq;

            // Throws NotImplementedException, not JsonException; callers that need a soft failure
            // use ScreenEnumFromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Same exact match as ScreenEnumFromString but returns null on a miss, which lets the
            // converter raise JsonException instead.
            if (value.Equals("boq"))
                return ScreenEnum.Boq;

            return null;
        }
        /// <summary>
        /// Converts the ScreenEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            if (value == ScreenEnum.Boq)
                return "boq";

            // Reached only for a value cast from an integer outside the enum, as Boq is its only
            // member.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NavTargetBoq" /> class.
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="projectId"></param>
        /// <param name="code"></param>
        [JsonConstructor]
        public NavTargetBoq(ScreenEnum screen, string projectId, string code)
        {
            // The constructor takes values as given; null and empty strings are only caught by the
            // converter and Validate.
            Screen = screen;
            ProjectId = projectId;
            Code = code;
        }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new();
            sb.Append("class NavTargetBoq {\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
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
                // The check is Length < 1, so only the empty string fails; a one-character id
                // passes despite the message wording.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });
            }

            // Code (string) minLength
            if (Code != null && Code.Length < 1)
            {
                // As for ProjectId, only an empty Code is reported; null is skipped here and
                // rejected by the converter instead.
                yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", new[] { "Code" });
            }

            yield break;
        }
    }
}
