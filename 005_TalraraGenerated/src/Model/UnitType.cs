/*
 * Describes a unit type record: an identity and name, built area kept as decimal text, integer
 * floor, count and multiplier values, a node id, and three optional texts for plot area and
 * sector. The constructor takes the optional ones last with null defaults, so callers can omit
 * them. Validate yields one result per broken rule instead of throwing: number patterns on the two
 * area texts, a non-empty node id, a multiplier of at least 1, and length caps on the two sector
 * texts.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// UnitType
/// </summary>
public class UnitType : IValidatableObject
{
    [JsonConstructor]
    public UnitType(string id, string name, string builtAreaM2, int floors, int count, string nodeId, int multiplier, string plotAreaM2 = default, string sector = default, string sectorNodeId = default)
    {
        Id = id;
        Name = name;
        BuiltAreaM2 = builtAreaM2;
        Floors = floors;
        Count = count;
        NodeId = nodeId;
        Multiplier = multiplier;
        PlotAreaM2 = plotAreaM2;
        Sector = sector;
        SectorNodeId = sectorNodeId;
    }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public string Id { get; set; }

    /// <summary>
    /// Gets or Sets Name
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Gets or Sets BuiltAreaM2
    /// </summary>
    [JsonPropertyName("builtAreaM2")]
    public string BuiltAreaM2 { get; set; }

    /// <summary>
    /// Gets or Sets Floors
    /// </summary>
    [JsonPropertyName("floors")]
    public int Floors { get; set; }

    /// <summary>
    /// Gets or Sets Count
    /// </summary>
    [JsonPropertyName("count")]
    public int Count { get; set; }

    /// <summary>
    /// Gets or Sets NodeId
    /// </summary>
    [JsonPropertyName("nodeId")]
    public string NodeId { get; set; }

    /// <summary>
    /// Gets or Sets Multiplier
    /// </summary>
    [JsonPropertyName("multiplier")]
    public int Multiplier { get; set; }

    /// <summary>
    /// Gets or Sets PlotAreaM2
    /// </summary>
    [JsonPropertyName("plotAreaM2")]
    public string PlotAreaM2 { get; set; }

    /// <summary>
    /// Gets or Sets Sector
    /// </summary>
    [JsonPropertyName("sector")]
    public string Sector { get; set; }

    /// <summary>
    /// Gets or Sets SectorNodeId
    /// </summary>
    [JsonPropertyName("sectorNodeId")]
    public string SectorNodeId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class UnitType {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  BuiltAreaM2: ").Append(BuiltAreaM2).Append("\n");
        sb.Append("  Floors: ").Append(Floors).Append("\n");
        sb.Append("  Count: ").Append(Count).Append("\n");
        sb.Append("  NodeId: ").Append(NodeId).Append("\n");
        sb.Append("  Multiplier: ").Append(Multiplier).Append("\n");
        sb.Append("  PlotAreaM2: ").Append(PlotAreaM2).Append("\n");
        sb.Append("  Sector: ").Append(Sector).Append("\n");
        sb.Append("  SectorNodeId: ").Append(SectorNodeId).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// Runs only when a validator enumerates it through the interface; neither the constructor nor
    /// the JSON converter's Read calls it.
    /// </summary>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // BuiltAreaM2 (string) pattern
        if (BuiltAreaM2 != null)
        {
            // The area stays as text. The pattern accepts an optional minus sign, digits and an
            // optional fractional part, so "120", "-3" and "12.5" pass while "12.", ".5", "1e3"
            // and "1,200" fail. In .NET, \d also matches non-ASCII decimal digits. A new Regex is
            // built on each call.
            Regex regex = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (!regex.Match(this.BuiltAreaM2).Success)
            {
                yield return new ValidationResult("Invalid value for BuiltAreaM2, must match a pattern of " + regex, ["BuiltAreaM2"]);
            }
        }

        // Only an empty string fails; null is skipped.
        if (NodeId != null && NodeId.Length < 1)
        {
            yield return new ValidationResult("Invalid value for NodeId, length must be greater than 1.", ["NodeId"]);
        }

        // Multiplier (int) minimum
        if (Multiplier < 1)
        {
            // Runs with no null guard because the value is an int. A multiplier of 0 or any
            // negative number fails, and 1 passes.
            yield return new ValidationResult("Invalid value for Multiplier, must be a value greater than or equal to 1.", ["Multiplier"]);
        }

        // PlotAreaM2 (string) pattern
        if (PlotAreaM2 != null)
        {
            // Uses the same pattern as the built area; a null plot area, which the constructor
            // default allows, skips the check.
            Regex regex = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (PlotAreaM2 != null && !regex.Match(this.PlotAreaM2).Success)
            {
                yield return new ValidationResult("Invalid value for PlotAreaM2, must match a pattern of " + regex, ["PlotAreaM2"]);
            }
        }

        // A sector of up to 200 characters and a sector node id of up to 64 pass; one more
        // character fails. Floors and Count have no rule, so zero or negative values validate.
        if (Sector != null && Sector.Length > 200)
        {
            yield return new ValidationResult("Invalid value for Sector, length must be less than 200.", ["Sector"]);
        }

        if (SectorNodeId != null && SectorNodeId.Length > 64)
        {
            yield return new ValidationResult("Invalid value for SectorNodeId, length must be less than 64.", ["SectorNodeId"]);
        }
    }
}
