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
    /// Editable per-user alert preferences.
    /// </summary>
    public class WeatherAlertsDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WeatherAlertsDraft" /> class.
        /// </summary>
        /// <param name="enabled">Whether push alerts are on for this user. (required)</param>
        /// <param name="outlook">Whether the day-before outlook is on.</param>
        [JsonConstructor]
        public WeatherAlertsDraft(bool enabled, bool outlook)
        {
            // Both values are kept as given; the draft has no limits to check.
            Enabled = enabled;
            Outlook = outlook;
        }

        /// <summary>
        /// Whether push alerts are on for this user.
        /// </summary>
        /// <value>Whether push alerts are on for this user.</value>
        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Whether the day-before outlook is on.
        /// </summary>
        /// <value>Whether the day-before outlook is on.</value>
        [JsonPropertyName("outlook")]
        public bool Outlook { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WeatherAlertsDraft {\n");
            sb.Append("  Enabled: ").Append(Enabled).Append("\n");
            sb.Append("  Outlook: ").Append(Outlook).Append("\n");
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
            // No property carries a range or length limit, so validation always passes.
            yield break;
        }
    }
}
