using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Denial
    /// </summary>
    public class Denial : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Denial" /> class.
        /// </summary>
        /// <param name="region">Region.</param>
        /// <param name="who">Who.</param>
        /// <param name="whoShort">WhoShort.</param>
        /// <param name="keep">Keep.</param>
        [JsonConstructor]
        public Denial(string region, string who, string whoShort, string keep)
        {
            Region = region;
            Who = who;
            WhoShort = whoShort;
            Keep = keep;
        }

        /// <summary>
        /// Gets or Sets Region
        /// </summary>
        [JsonPropertyName("region")]
        public string Region { get; set; }

        /// <summary>
        /// Gets or Sets Who
        /// </summary>
        [JsonPropertyName("who")]
        public string Who { get; set; }

        /// <summary>
        /// Gets or Sets WhoShort
        /// </summary>
        [JsonPropertyName("whoShort")]
        public string WhoShort { get; set; }

        /// <summary>
        /// Gets or Sets Keep
        /// </summary>
        [JsonPropertyName("keep")]
        public string Keep { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Denial {\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("  Who: ").Append(Who).Append("\n");
            sb.Append("  WhoShort: ").Append(WhoShort).Append("\n");
            sb.Append("  Keep: ").Append(Keep).Append("\n");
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
            yield break;
        }
    }
}
