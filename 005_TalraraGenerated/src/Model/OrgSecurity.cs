using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    public partial class OrgSecurity : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrgSecurity" /> class.
        /// </summary>
        /// <param name="requireMfa"></param>
        [JsonConstructor]
        public OrgSecurity(bool requireMfa)
        {
            // requireMfa is a plain bool, so absence on the wire cannot be represented once
            // constructed.
            RequireMfa = requireMfa;
        }

        /// <summary>
        /// Gets or Sets RequireMfa
        /// </summary>
        [JsonPropertyName("requireMfa")]
        public bool RequireMfa { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OrgSecurity {\n");
            sb.Append("  RequireMfa: ").Append(RequireMfa).Append("\n");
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
            // No property-level rules apply to this type.
            yield break;
        }
    }
}
