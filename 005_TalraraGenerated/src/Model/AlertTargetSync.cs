using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Represents the `sync` alert target screen.
    /// </summary>
    public class AlertTargetSync : IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Sync for value: sync
            /// </summary>
            Sync = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="ScreenEnum"/></returns>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // This is an exact, case-sensitive match on "sync".
            if (value.Equals("sync"))
                return ScreenEnum.Sync;

            // Deserialisation uses the OrDefault form, so this throw is reached only by direct
            // callers.
            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="ScreenEnum"/> or null if the value is not recognised.</returns>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            if (value.Equals("sync"))
                return ScreenEnum.Sync;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ScreenEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>A <see cref="string"/></returns>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            // Only Sync maps. The value 0 from default(ScreenEnum) is not a member and throws.
            if (value == ScreenEnum.Sync)
                return "sync";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertTargetSync" /> class.
        /// </summary>
        /// <param name="screen"> (required)</param>
        [JsonConstructor]
        public AlertTargetSync(ScreenEnum screen)
        {
            // Sync is 1, so a default-initialised Screen of 0 cannot be serialised until a real
            // member is set.
            Screen = screen;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class AlertTargetSync {\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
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
            // There are no data-annotation rules, so validation always succeeds.
            yield break;
        }
    }
}
