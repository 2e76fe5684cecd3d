using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// Full read model: both lists are required and may not be null, though either can be empty.
/// </summary>
public class ConsumptionRates : System.ComponentModel.DataAnnotations.IValidatableObject
{
[System.Text.Json.Serialization.JsonConstructor]
    public ConsumptionRates(System.Collections.Generic.List<ConsumptionRate> library, System.Collections.Generic.List<ConsumptionRate> links)
    {
        Library = library;
        Links = links;
    }

    /// <summary>
    /// The library of reference consumption rates.
    /// </summary>
    /// <value>The library of reference consumption rates.</value>
    [System.Text.Json.Serialization.JsonPropertyName("library")]
    public System.Collections.Generic.List<ConsumptionRate> Library { get; set; }

    /// <summary>
    /// Reference rates applying to a specific catalog line of the project, by BOQ line id.
    /// </summary>
    /// <value>Reference rates applying to a specific catalog line of the project, by BOQ line id.</value>
    [System.Text.Json.Serialization.JsonPropertyName("links")]
    public System.Collections.Generic.List<ConsumptionRate> Links { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class ConsumptionRates {\n");
        // Appends the list's type name, not its items.
        sb.Append("  Library: ").Append(this.Library).Append("\n");
        sb.Append("  Links: ").Append(this.Links).Append("\n");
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
        // No rules apply at this level; entries in the lists are not validated here.
        yield break;
    }
}
