using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One place in the digest outlook
    /// </summary>
    public class WeatherOutlookPlace : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets additional properties
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, JsonElement> AdditionalProperties { get; } = new Dictionary<string, JsonElement>();

        /// <summary>
        /// Initializes a new instance of the <see cref="WeatherOutlookPlace" /> class.
        /// </summary>
        /// <param name="place">Place name. (required)</param>
        /// <param name="pin">Whether this place is the user&#39;s pin. (required)</param>
        /// <param name="from">The window&#39;s first hour. (required)</param>
        /// <param name="to">The window&#39;s last hour. (required)</param>
        /// <param name="count">Warned project days in the window. (required)</param>
        /// <param name="thunder">Whether the window includes thunder. (required)</param>
        [JsonConstructor]
        public WeatherOutlookPlace(string place, bool pin, DateTimeOffset from, DateTimeOffset to, int count, bool thunder)
        {
            // Limits on place length and count are not enforced here; they are checked only
            // through Validate.
            Place = place;
            Pin = pin;
            From = from;
            To = to;
            Count = count;
            Thunder = thunder;
        }

        /// <summary>
        /// Place name.
        /// </summary>
        /// <value>Place name.</value>
        [JsonPropertyName("place")]
        public string Place { get; set; }

        /// <summary>
        /// Whether this place is the user&#39;s pin.
        /// </summary>
        /// <value>Whether this place is the user&#39;s pin.</value>
        [JsonPropertyName("pin")]
        public bool Pin { get; set; }

        /// <summary>
        /// The window&#39;s first hour.
        /// </summary>
        /// <value>The window&#39;s first hour.</value>
        [JsonPropertyName("from")]
        public DateTimeOffset From { get; set; }

        /// <summary>
        /// The window&#39;s last hour.
        /// </summary>
        /// <value>The window&#39;s last hour.</value>
        [JsonPropertyName("to")]
        public DateTimeOffset To { get; set; }

        /// <summary>
        /// Warned project days in the window.
        /// </summary>
        /// <value>Warned project days in the window.</value>
        [JsonPropertyName("count")]
        public int Count { get; set; }

        /// <summary>
        /// Whether the window includes thunder.
        /// </summary>
        /// <value>Whether the window includes thunder.</value>
        [JsonPropertyName("thunder")]
        public bool Thunder { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WeatherOutlookPlace {\n");
            sb.Append("  Place: ").Append(Place).Append("\n");
            sb.Append("  Pin: ").Append(Pin).Append("\n");
            sb.Append("  From: ").Append(From).Append("\n");
            sb.Append("  To: ").Append(To).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  Thunder: ").Append(Thunder).Append("\n");
            // The dictionary is appended by its type name, not its contents.
            sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append("\n");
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
            // Place (string) maxLength
            if (Place != null && this.Place.Length > 20)
            {
                // The check allows exactly 20 characters; only 21 or more fail, even though the
                // message says less than 20.
                yield return new ValidationResult("Invalid value for Place, length must be less than 20.", new [] { "Place" });
            }

            // Count (int) minimum
            if (this.Count < (int)1)
            {
                // Zero or a negative count fails; an entry in the outlook needs at least one
                // warned project day.
                yield return new ValidationResult("Invalid value for Count, must be a value greater than or equal to 1.", new [] { "Count" });
            }

            yield break;
        }
    }
}
