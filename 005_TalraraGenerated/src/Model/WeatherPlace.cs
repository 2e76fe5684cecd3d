using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Weather-relevant addition or pin change for a project.
    /// </summary>
    public class WeatherPlace : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WeatherPlace" /> class.
        /// </summary>
        [JsonConstructor]
        public WeatherPlace(string place, bool pin, int projects)
        {
            Place = place;
            Pin = pin;
            Projects = projects;
        }
        
        /// <summary>
        /// Human-readable name.
        /// </summary>
        /// <value>Human-readable name.</value>
        [JsonPropertyName("place")]
        public string Place { get; set; }

        /// <summary>
        /// Place is a user-defined pin.
        /// </summary>
        /// <value>Place is a user-defined pin.</value>
        [JsonPropertyName("pin")]
        public bool Pin { get; set; }

        /// <summary>
        /// Projects using.
        /// </summary>
        /// <value>Projects using.</value>
        [JsonPropertyName("projects")]
        public int Projects { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WeatherPlace {\n");
            sb.Append("  Place: ").Append(Place).Append("\n");
            sb.Append("  Pin: ").Append(Pin).Append("\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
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
            // Rejects more than 20 characters, so exactly 20 passes even though the message says
            // "less than 20"; a null Place is not reported here.
            if (this.Place != null && this.Place.Length >20)
            {
                yield return new ValidationResult("Invalid value for Place, length must be less than 20.", new [] { "Place" });
            }

            // Zero or negative project counts are rejected; the constructor itself accepts any
            // int, so this only takes effect when validation is run.
            if (this.Projects < 1)
            {
                yield return new ValidationResult("Invalid value for Projects, must be a value greater than or equal to 1.", new [] { "Projects" });
            }

        }
    }
}
