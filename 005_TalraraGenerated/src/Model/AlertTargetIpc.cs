using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// AlertTargetIpc
    /// </summary>
    public class AlertTargetIpc : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertTargetIpc" /> class.
        /// </summary>
        /// <param name="screen">screen</param>
        /// <param name="no">no</param>
        [JsonConstructor]
        public AlertTargetIpc(ScreenEnum screen, int no)
        {
            // No is stored as given; values below 1 are reported only by Validate.
            Screen = screen;
            No = no;
        }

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
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // Exact, case-sensitive match on "ipc".
            if (value.Equals("ipc"))
                return ScreenEnum.Ipc;

            throw new NotImplementedException($"Could not convert value to type ScreenEnum: \'{value}\'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum?"/>
        /// </summary>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing for any other text.
            if (value.Equals("ipc"))
                return ScreenEnum.Ipc;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ScreenEnum"/> to the json value
        /// </summary>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            // The enum has one member; any other value is an out-of-range cast and throws.
            if (value == ScreenEnum.Ipc)
                return "ipc";

            throw new NotImplementedException($"Value could not be handled: \'{value}\'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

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
            StringBuilder sb = new StringBuilder();
            sb.Append("class AlertTargetIpc {\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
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
            // 0 and negative numbers are reported; 1 is the smallest accepted value.
            if (No < 1)
                yield return new ValidationResult("Invalid value for No, must be a value greater than or equal to 1.", [ "No" ]);
        }
    }
}
