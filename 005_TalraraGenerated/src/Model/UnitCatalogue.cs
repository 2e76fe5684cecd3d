using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// UnitCatalogue
/// </summary>
public class UnitCatalogue : IValidatableObject
{
    /// <summary>
    /// The list is stored as given, not copied; Validate adds no rules, so a null or empty list
    /// passes validation.
    /// </summary>
    [JsonConstructor]
    public UnitCatalogue(List<UnitEntry> units)
    {
        Units = units;
    }

    /// <summary>
    /// Gets or Sets Units
    /// </summary>
    [JsonPropertyName("units")]
    public List<UnitEntry> Units { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class UnitCatalogue {\n");
        sb.Append("  Units: ").Append(Units).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// No constraints are defined for this model, so validation always succeeds.
    /// </summary>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        yield break;
    }
}
