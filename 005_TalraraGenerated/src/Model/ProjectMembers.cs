using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// The project membership listing plus candidate persons the caller may add.
/// </summary>
public class ProjectMembers : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectMembers" /> class.
    /// </summary>
    /// <param name="members">Members (required).</param>
    /// <param name="candidates">Candidates. (required)</param>
    /// <param name="canManage">True when the caller may add/remove members.</param>
    [JsonConstructor]
    public ProjectMembers(List<ProjectMember> members, List<ProjectMemberCandidate> candidates, bool canManage)
    {
        // Lists are stored by reference, not copied.
        Members = members;
        Candidates = candidates;
        CanManage = canManage;
    }

    /// <summary>
    /// Gets or Sets Members
    /// </summary>
    [JsonPropertyName("members")]
    public List<ProjectMember> Members { get; set; }

    /// <summary>
    /// Gets or Sets Candidates
    /// </summary>
    [JsonPropertyName("candidates")]
    public List<ProjectMemberCandidate> Candidates { get; set; }

    /// <summary>
    /// True when the caller may add/remove members.
    /// </summary>
    /// <value>True when the caller may add/remove members.</value>
    [JsonPropertyName("canManage")]
    public bool CanManage { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class ProjectMembers {\n");
        // Lists print as their type name, not their items.
        sb.Append("  Members: ").Append(Members).Append("\n");
        sb.Append("  Candidates: ").Append(Candidates).Append("\n");
        sb.Append("  CanManage: ").Append(CanManage).Append("\n");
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
        // No rules are checked; nulls and empty lists both pass.
        yield break;
    }
}
