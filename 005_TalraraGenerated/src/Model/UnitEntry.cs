/*
 * Holds one unit-of-measure entry: its own unit text, a Unit enum value named base, a group text
 * and a list of alias strings, all set through the constructor that the JSON attribute marks.
 * Validate reports length problems on Unit and Group without throwing, yielding one result per
 * broken rule.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// UnitEntry
/// </summary>
public class UnitEntry : IValidatableObject
{
    [JsonConstructor]
    public UnitEntry(string unit, Unit @base, string group, List<string> aliases)
    {
        Unit = unit;
        Base = @base;
        Group = group;
        Aliases = aliases;
    }

    /// <summary>
    /// Gets or Sets Base
    /// </summary>
    [JsonPropertyName("base")]
    public Unit Base { get; set; }

    /// <summary>
    /// Gets or Sets Unit
    /// </summary>
    [JsonPropertyName("unit")]
    public string Unit { get; set; }

    /// <summary>
    /// Gets or Sets Group
    /// </summary>
    [JsonPropertyName("group")]
    public string Group { get; set; }

    /// <summary>
    /// Gets or Sets Aliases
    /// </summary>
    [JsonPropertyName("aliases")]
    public List<string> Aliases { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class UnitEntry {\n");
        sb.Append("  Unit: ").Append(Unit).Append("\n");
        // Base prints the enum member name rather than its JSON label, and Aliases prints the
        // list's type name rather than its items.
        sb.Append("  Base: ").Append(Base).Append("\n");
        sb.Append("  Group: ").Append(Group).Append("\n");
        sb.Append("  Aliases: ").Append(Aliases).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Each rule skips a null value, so a null Unit or Group passes. A 21-character Unit fails
        // the first rule and an empty Unit fails the second. Aliases and Base are not checked at
        // all.
        if (Unit != null && Unit.Length > 20)
        {
            yield return new ValidationResult("Invalid value for Unit, length must be less than 20.", ["Unit"]);
        }

        if (Unit != null && Unit.Length < 1)
        {
            yield return new ValidationResult("Invalid value for Unit, length must be greater than 1.", ["Unit"]);
        }

        if (Group != null && Group.Length > 20)
        {
            yield return new ValidationResult("Invalid value for Group, length must be less than 20.", ["Group"]);
        }
    }
}
