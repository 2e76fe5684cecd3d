using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Project member.
/// </summary>
public partial class ProjectMember : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectMember" /> class.
    /// </summary>
    [JsonConstructor]
    public ProjectMember(string personId, string name, TenantRole role, TenantRole projectRole, ProjectMemberAccess access)
    {
        // Arguments are stored as given; null strings are not rejected here or in Validate, which
        // skips null PersonId.
        PersonId = personId;
        Name = name;
        Role = role;
        ProjectRole = projectRole;
        Access = access;
    }

    /// <summary>
    /// Gets or Sets Role
    /// </summary>
    [JsonPropertyName("role")]
    public TenantRole Role { get; set; }

    /// <summary>
    /// Gets or Sets ProjectRole
    /// </summary>
    [JsonPropertyName("projectRole")]
    public TenantRole ProjectRole { get; set; }

    /// <summary>
    /// Gets or Sets Access
    /// </summary>
    [JsonPropertyName("access")]
    public ProjectMemberAccess Access { get; set; }

    /// <summary>
    /// Gets or Sets PersonId
    /// </summary>
    [JsonPropertyName("personId")]
    public string PersonId { get; set; }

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
        StringBuilder sb = new StringBuilder();
        sb.Append("class ProjectMember {\n");
        sb.Append("  PersonId: ").Append(PersonId).Append("\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  Role: ").Append(Role).Append("\n");
        sb.Append("  ProjectRole: ").Append(ProjectRole).Append("\n");
        sb.Append("  Access: ").Append(Access).Append("\n");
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
        // PersonId (string) minLength
        if (this.PersonId != null && this.PersonId.Length < 1)
        {
            yield return new ValidationResult("Invalid value for PersonId, length must be greater than 1.", new[] { "PersonId" });
        }
    }
}
