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
    /// Represents the `prices` alert target screen.
    /// </summary>
    public class AlertTargetPrices : IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Prices for value: prices
            /// </summary>
            Prices = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="ScreenEnum"/></returns>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // The comparison is exact and case-sensitive; only the literal "prices" maps.
            if (value.Equals("prices"))
                return ScreenEnum.Prices;

            // Only the strict variant throws. Deserialisation goes through the OrDefault form and
            // raises a JsonException instead.
            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="ScreenEnum"/> or null if the value is not recognised.</returns>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            if (value.Equals("prices"))
                return ScreenEnum.Prices;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ScreenEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>A <see cref="string"/></returns>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            // Only Prices maps. The value 0 from default(ScreenEnum), or any out-of-range cast,
            // falls to the throw.
            if (value == ScreenEnum.Prices)
                return "prices";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

        /// <summary>
        /// Defines Filter
        /// </summary>
        public enum FilterEnum
        {
            /// <summary>
            /// Enum Stale for value: stale
            /// </summary>
            Stale = 1
        }

        /// <summary>
        /// Returns a <see cref="FilterEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="FilterEnum"/></returns>
        public static FilterEnum FilterEnumFromString(string value)
        {
            // The comparison is exact and case-sensitive; only "stale" is accepted.
            if (value.Equals("stale"))
                return FilterEnum.Stale;

            throw new NotImplementedException($"Could not convert value to type FilterEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="FilterEnum"/>
        /// </summary>
        /// <param name="value">The string value of the enum member.</param>
        /// <returns>A <see cref="FilterEnum"/> or null if the value is not recognised.</returns>
        public static FilterEnum? FilterEnumFromStringOrDefault(string value)
        {
            // Unrecognised filter strings give null so that the converter can reject them as
            // malformed JSON.
            if (value.Equals("stale"))
                return FilterEnum.Stale;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="FilterEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>A <see cref="string"/></returns>
        public static string FilterEnumToJsonValue(FilterEnum value)
        {
            // Only Stale has a JSON form; 0 or another cast value throws during serialisation.
            if (value == FilterEnum.Stale)
                return "stale";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Filter
        /// </summary>
        [JsonPropertyName("filter")]
        public FilterEnum Filter { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertTargetPrices" /> class.
        /// </summary>
        /// <param name="screen"> (required)</param>
        /// <param name="filter"> (required)</param>
        [JsonConstructor]
        public AlertTargetPrices(ScreenEnum screen, FilterEnum filter)
        {
            // Both enums start at 1, so an instance must receive real members here. Default values
            // of 0 would fail on Write.
            Screen = screen;
            Filter = filter;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class AlertTargetPrices {\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
            sb.Append("  Filter: ").Append(Filter).Append("\n");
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
            // There are no declared constraints; validation always yields no errors.
            yield break;
        }
    }
}
