#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Talrara.Generated.Model.ProjectApprovalChain
/// </summary>
public class ProjectApprovalChain : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectApprovalChain" />.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonConstructor]
    public ProjectApprovalChain(global::System.Collections.Generic.List<ProjectChainStep> steps, bool isDefault, global::Talrara.Generated.Client.Option<DateTimeOffset?> updatedAt = default)
    {
        Steps = steps;
        IsDefault = isDefault;
        UpdatedAtOption = updatedAt;
    }

    /// <summary>
    /// Gets or Sets Steps
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("steps")]
    public global::System.Collections.Generic.List<ProjectChainStep> Steps { get; set; }

    /// <summary>
    /// Gets or Sets IsDefault
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("isDefault")]
    public bool IsDefault { get; set; }

    /// <summary>
    /// Used to track the state of UpdatedAt
    /// </summary>
    [global::System.Text.Json.Serialization.JsonIgnore]
#if NETSTANDARD
#else
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#endif
    public global::Talrara.Generated.Client.Option<DateTimeOffset?> UpdatedAtOption { get; private set; }

    /// <summary>
    /// Gets or Sets UpdatedAt
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("updatedAt")]
    public DateTimeOffset? UpdatedAt { get { return this.UpdatedAtOption.Value; } set { this.UpdatedAtOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("class ProjectApprovalChain {\n");
        sb.Append("  Steps: ").Append(Steps).Append("\n");
        sb.Append("  IsDefault: ").Append(IsDefault).Append("\n");
        sb.Append("  UpdatedAt: ").Append(UpdatedAt).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        yield break;
    }
}
