using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines PublicPriceVisibility
    /// </summary>
    public class PublicPriceVisibility : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PublicPriceVisibility" /> class.
        /// </summary>
        /// <param name="site">site</param>
        /// <param name="signup">signup</param>
        [JsonConstructor]
        public PublicPriceVisibility(bool site, bool signup)
        {
            // Both flags are plain bools, so an instance always holds a value for each; no unset
            // or null state exists.
            Site = site;
            Signup = signup;
        }

        /// <summary>
        /// site
        /// </summary>
        [JsonPropertyName("site")]
        public bool Site { get; set; }

        /// <summary>
        /// signup
        /// </summary>
        [JsonPropertyName("signup")]
        public bool Signup { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PublicPriceVisibility {\n");
            sb.Append("  Site: ").Append(Site).Append("\n");
            sb.Append("  Signup: ").Append(Signup).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // There are no range or pattern rules here, so validation always succeeds with no
            // results.
            yield break;
        }
    }
}
