namespace Talrara.Generated.Model;

#pragma warning disable CS8618, CS0618

/// <summary>
/// AccountDeleted
/// </summary>
public class AccountDeleted : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance..
    /// </summary>
    /// <param name="deleted">deleted (required).</param>
    /// <param name="orgArchived">orgArchived (required).</param>
    [System.Text.Json.Serialization.JsonConstructor]
    public AccountDeleted(bool deleted, bool orgArchived)
    {
        // Both flags are required and have no defaults, so every instance carries explicit values
        // for them.
        Deleted = deleted;
        OrgArchived = orgArchived;
    }

    /// <summary>
    /// Gets or Sets Deleted
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("deleted")]
    public bool Deleted { get; set; }

    /// <summary>
    /// Gets or Sets OrgArchived
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("orgArchived")]
    public bool OrgArchived { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Each property gets its own indented line, ending in \n whatever the platform.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class AccountDeleted {\n");
        sb.Append("  Deleted: ").Append(Deleted).Append("\n");
        sb.Append("  OrgArchived: ").Append(OrgArchived).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // Neither bool has a range or length rule, so nothing is ever reported.
        yield break;
    }
}
