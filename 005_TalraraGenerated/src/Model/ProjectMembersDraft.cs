using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// The list of persons to add to a project.
/// </summary>
public class ProjectMembersDraft : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectMembersDraft" /> class.
    /// </summary>
    /// <param name="members">Members (required).</param>
    [JsonConstructor]
    public ProjectMembersDraft(List<ProjectMemberDraft> members)
    {
        // The list is stored as given; null or empty is not rejected here.
        Members = members;
    }

    /// <summary>
    /// Gets or Sets Members
    /// </summary>
    [JsonPropertyName("members")]
    public List<ProjectMemberDraft> Members { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class ProjectMembersDraft {\n");
        // The list prints as its type name, not its items.
        sb.Append("  Members: ").Append(Members).Append("\n");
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
        // No rules are checked; an empty or null list passes.
        yield break;
    }
}
