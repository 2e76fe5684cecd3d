using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// Partial edit of both rate lists. Each list is optional; an unset list is left out of the JSON
/// and so stays unchanged.
/// </summary>
public class ConsumptionRatesEdit : System.ComponentModel.DataAnnotations.IValidatableObject
{
[System.Text.Json.Serialization.JsonConstructor]
    public ConsumptionRatesEdit(Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?> library = default, Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?> links = default)
    {
        // Storing the incoming Options as is keeps a list the caller never set unset.
        LibraryOption = library;
        LinksOption = links;
    }

    /// <summary>
    /// The library of reference consumption rates. Used to track changes in a proxy object
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?> LibraryOption { get; private set; }

    /// <summary>
    /// The library of reference consumption rates.
    /// </summary>
    /// <value>The library of reference consumption rates.</value>
    [System.Text.Json.Serialization.JsonPropertyName("library")]
    public System.Collections.Generic.List<ConsumptionRateEdit>? Library { get { return this.LibraryOption; } set { this.LibraryOption = new(value); } }

    /// <summary>
    /// Reference rates applying to a specific catalog line of the project, by BOQ line id. Used to track changes in a proxy object
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?> LinksOption { get; private set; }

    /// <summary>
    /// Reference rates applying to a specific catalog line of the project, by BOQ line id.
    /// </summary>
    /// <value>Reference rates applying to a specific catalog line of the project, by BOQ line id.</value>
    [System.Text.Json.Serialization.JsonPropertyName("links")]
    public System.Collections.Generic.List<ConsumptionRateEdit>? Links { get { return this.LinksOption; } set { this.LinksOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class ConsumptionRatesEdit {\n");
        // Appends the list's type name, not its items, or nothing for an unset list.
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
