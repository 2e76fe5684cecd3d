using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// MixCompliance
    /// </summary>
    public class MixCompliance : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MixCompliance" /> class.
        /// </summary>
        /// <param name="wc">wc</param>
        /// <param name="cement">cement</param>
        /// <param name="strength">strength</param>
        /// <param name="compliant">compliant</param>
        [JsonConstructor]
        public MixCompliance(bool wc, bool cement, bool strength, bool compliant)
        {
            // The constructor checks nothing; the four flags are stored as given.
            Wc = wc;
            Cement = cement;
            Strength = strength;
            // Compliant is taken as sent and is not derived here from Wc, Cement and Strength, so
            // it can disagree with them.
            Compliant = compliant;
        }

        /// <summary>
        /// Gets or Sets Wc
        /// </summary>
        [JsonPropertyName("wc")]
        public bool Wc { get; set; }

        /// <summary>
        /// Gets or Sets Cement
        /// </summary>
        [JsonPropertyName("cement")]
        public bool Cement { get; set; }

        /// <summary>
        /// Gets or Sets Strength
        /// </summary>
        [JsonPropertyName("strength")]
        public bool Strength { get; set; }

        /// <summary>
        /// Gets or Sets Compliant
        /// </summary>
        [JsonPropertyName("compliant")]
        public bool Compliant { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("class MixCompliance {\n");
            sb.Append("  Wc: ").Append(Wc).Append("\n");
            sb.Append("  Cement: ").Append(Cement).Append("\n");
            sb.Append("  Strength: ").Append(Strength).Append("\n");
            sb.Append("  Compliant: ").Append(Compliant).Append("\n");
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
            // There are no rules to check for these flags, so validation always succeeds.
            yield break;
        }
    }
}
