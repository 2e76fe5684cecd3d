using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// The input to add a person to a project (Draft).
/// </summary>
public class ProjectMemberDraft : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectMemberDraft" /> class.
    /// </summary>
    /// <param name="personId">The identifier of the person.</param>
    /// <param name="projectRole">The role of the person in the project. (optional)</param>
    [JsonConstructor]
    public ProjectMemberDraft(Guid personId, Option<TenantRole?> projectRole = default)
    {
        // An unset projectRole leaves ProjectRoleOption unset, which keeps projectRole out of
        // written JSON.
        PersonId = personId;
        // The option records whether a role was given, which a plain nullable cannot tell apart
        // from an explicit null.
        ProjectRoleOption = projectRole;
    }

    /// <summary>
    /// Used to track the state of ProjectRole
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<TenantRole?> ProjectRoleOption { get; private set; }

    /// <summary>
    /// The role of the person in the project.
    /// </summary>
    /// <value>The role of the person in the project.</value>
    [JsonPropertyName("projectRole")]
    public TenantRole? ProjectRole { get { return this.ProjectRoleOption.Value; } set { this.ProjectRoleOption = new Option<TenantRole?>(value); } }

    /// <summary>
    /// The identifier of the person.
    /// </summary>
    /// <value>The identifier of the person.</value>
    [JsonPropertyName("personId")]
    public Guid PersonId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class ProjectMemberDraft {\n");
        sb.Append("  PersonId: ").Append(PersonId).Append("\n");
        // An unset role prints as empty text.
        sb.Append("  ProjectRole: ").Append(ProjectRole).Append("\n");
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
        // No property rules are checked; PersonId is a Guid and always has a value.
        yield break;
    }
}
