using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// UpliftRequest
/// </summary>
public class UpliftRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UpliftRequest" /> class.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="pct"></param>
    [JsonConstructor]
    public UpliftRequest(string projectId, double pct)
    {
        ProjectId = projectId;
        Pct = pct;
    }
    
    /// <summary>
    /// Gets or Sets ProjectId
    /// </summary>
    [JsonPropertyName("projectId")]
    public string ProjectId { get; set; }

    /// <summary>
    /// Gets or Sets Pct
    /// </summary>
    [JsonPropertyName("pct")]
    public double Pct { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class UpliftRequest {\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  Pct: ").Append(Pct).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// Only the length is checked; a null ProjectId produces no result here. The message says
    /// "greater than 1", but the test rejects only the empty string, so a one-character id passes.
    /// </summary>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        if (ProjectId != null && ProjectId.Length < 1)
            yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });
    }
}
