using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ChainRole
    /// </summary>
    public class ChainRole : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChainRole" /> class.
        /// </summary>
        /// <param name="role">Role</param>
        /// <param name="name">Name</param>
        [JsonConstructor]
        public ChainRole(string role, string name)
        {
            Role = role;
            Name = name;
        }

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public string Role { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output is multi-line text listing both properties in a fixed order.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ChainRole {\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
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
            // There are no per-property rules, so validation never yields a result. Required-ness
            // is enforced only by the JSON converter.
            yield break;
        }
    }
}
