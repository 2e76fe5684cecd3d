using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// RoleChangeRequest
/// </summary>
public class RoleChangeRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RoleChangeRequest" /> class.
    /// </summary>
    /// <param name="role"></param>
    [JsonConstructor]
    public RoleChangeRequest(TenantRole role)
    {
        // Role is a value type, so a role is always present.
        Role = role;
    }

    /// <summary>
    /// Gets or Sets Role
    /// </summary>
    [JsonPropertyName("role")]
    public TenantRole Role { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class RoleChangeRequest {\n");
        // Prints the enum member name, not the wire string.
        sb.Append("  Role: ").Append(Role).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // There are no constraints, so any role passes.
        yield break;
    }
}
