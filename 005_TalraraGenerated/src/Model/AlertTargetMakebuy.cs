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
    /// Represents the `makebuy` alert target screen.
    /// </summary>
    public class AlertTargetMakebuy : IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Makebuy for value: makebuy
            /// </summary>
            Makebuy = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="ScreenEnum"/></returns>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive, so "Makebuy" or " makebuy" throws here.
            if (value.Equals("makebuy"))
                return ScreenEnum.Makebuy;

            // This is the strict variant. The converter uses the OrDefault form instead, so a
            // value from the wire fails as a JsonException rather than this exception.
            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="ScreenEnum"/> or null if the value is not recognised.</returns>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            if (value.Equals("makebuy"))
                return ScreenEnum.Makebuy;

            // Returning null lets callers decide how to handle an unknown value; the converter
            // turns it into a JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="ScreenEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>A <see cref="string"/></returns>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            // An integer cast to ScreenEnum that is not Makebuy, including 0 from default, is
            // never mapped and reaches the throw below.
            if (value == ScreenEnum.Makebuy)
                return "makebuy";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertTargetMakebuy" /> class.
        /// </summary>
        /// <param name="screen"> (required)</param>
        [JsonConstructor]
        public AlertTargetMakebuy(ScreenEnum screen)
        {
            // Because Makebuy is 1, default(ScreenEnum) is 0 and has no string form. An instance
            // only serialises once a real member is assigned.
            Screen = screen;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class AlertTargetMakebuy {\n");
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
            // No properties carry data-annotation rules, so validation always succeeds.
            yield break;
        }
    }
}
