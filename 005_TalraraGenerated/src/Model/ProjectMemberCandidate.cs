using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A tenant Person who is a candidate to be added to a project.
/// </summary>
public class ProjectMemberCandidate : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectMemberCandidate" /> class.
    /// </summary>
    /// <param name="personId">The identifier of the person.</param>
    /// <param name="name">The name of the person.</param>
    /// <param name="role">The tenant-wide role (required).</param>
    [JsonConstructor]
    public ProjectMemberCandidate(string personId, string name, TenantRole role)
    {
        PersonId = personId;
        Name = name;
        Role = role;
    }

    /// <summary>
    /// The tenant-wide role (required).
    /// </summary>
    /// <value>The tenant-wide role (required).</value>
    [JsonPropertyName("role")]
    public TenantRole Role { get; set; }

    /// <summary>
    /// The identifier of the person.
    /// </summary>
    /// <value>The identifier of the person.</value>
    [JsonPropertyName("personId")]
    public string PersonId { get; set; }

    /// <summary>
    /// The name of the person.
    /// </summary>
    /// <value>The name of the person.</value>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class ProjectMemberCandidate {\n");
        sb.Append("  PersonId: ").Append(PersonId).Append("\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  Role: ").Append(Role).Append("\n");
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
        // A null PersonId is skipped here; only an empty string fails, so one character is enough
        // despite the message.
        if (this.PersonId != null && this.PersonId.Length < 1)
        {
            yield return new ValidationResult("Invalid value for PersonId, length must be greater than 1.", new[] { "PersonId" });
        }
    }
}
