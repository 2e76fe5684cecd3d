using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WorkflowConfig
    /// </summary>
    public class WorkflowConfig : IValidatableObject
    {
        /// <summary>
        /// Defines VarVersion
        /// </summary>
        public enum VarVersionEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            NUMBER_1 = 1
        }

        /// <summary>
        /// Returns a <see cref="VarVersionEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="VarVersionEnum"/></returns>
        public static VarVersionEnum VarVersionEnumFromString(string value)
        {
            // Compares with "1" formatted in the invariant culture; any other text, including " 1"
            // or "01", does not match.
            if (value.Equals(1.ToString(System.Globalization.CultureInfo.InvariantCulture))) return VarVersionEnum.NUMBER_1;

            // Unlike the OrDefault variant, an unknown value throws instead of returning null.
            throw new NotImplementedException($"Could not convert value to type VarVersionEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="VarVersionEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="VarVersionEnum"/></returns>
        public static VarVersionEnum? VarVersionEnumFromStringOrDefault(string value)
        {
            if (value.Equals(1.ToString(System.Globalization.CultureInfo.InvariantCulture))) return VarVersionEnum.NUMBER_1;

            // Null signals an unknown version, so the caller can choose to reject it.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="VarVersionEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON value</returns>
        public static int VarVersionEnumToJsonValue(VarVersionEnum value)
        {
            // The version goes to JSON as a number, for example NUMBER_1 becomes 1, while the
            // FromString methods parse its string form.
            return (int)value;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowConfig" /> class.
        /// </summary>
        [JsonConstructor]
        public WorkflowConfig(VarVersionEnum varVersion, List<WorkflowStep> steps)
        {
            VarVersion = varVersion;
            // The list is stored by reference and not checked for null or empty here.
            Steps = steps;
        }

        /// <summary>
        /// Gets or Sets VarVersion
        /// </summary>
        [JsonPropertyName("version")]
        public VarVersionEnum VarVersion { get; set; }

        /// <summary>
        /// Gets or Sets Steps
        /// </summary>
        [JsonPropertyName("steps")]
        public List<WorkflowStep> Steps { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WorkflowConfig {\n");
            sb.Append("  VarVersion: ").Append(VarVersion).Append("\n");
            sb.Append("  Steps: ").Append(Steps).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
