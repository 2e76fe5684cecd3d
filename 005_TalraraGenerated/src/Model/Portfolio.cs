using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Talrara.Generated.Model;

/// <summary>
/// Deprecated analytics layout expressed as projects holding units. New portfolio UIs should call &#x60;GET /api/v1/investor/summary&#x60; instead.
/// </summary>
public class Portfolio : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Portfolio" /> class.
    /// </summary>
    /// <param name="asOf"></param>
    /// <param name="projects"></param>
    /// <param name="totals"></param>
    [System.Text.Json.Serialization.JsonConstructor]
    public Portfolio(DateTimeOffset asOf, List<PortfolioProject> projects, PortfolioTotals totals)
    {
        // The arguments are not null-checked here. Only the converter enforces that projects and
        // totals are present and non-null.
        AsOf = asOf;
        Projects = projects;
        Totals = totals;
    }

    /// <summary>
    /// Gets or Sets AsOf
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("asOf")]
    public DateTimeOffset AsOf { get; set; }

    /// <summary>
    /// Gets or Sets Projects
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("projects")]
    public List<PortfolioProject> Projects { get; set; }

    /// <summary>
    /// Gets or Sets Totals
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("totals")]
    public PortfolioTotals Totals { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class Portfolio {\n");
        sb.Append("  AsOf: ").Append(AsOf).Append("\n");
        // This appends the list type's ToString, not the individual projects.
        sb.Append("  Projects: ").Append(Projects).Append("\n");
        sb.Append("  Totals: ").Append(Totals).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // No per-instance rules apply; emptiness of Projects is not checked anywhere.
        yield break;
    }
}
