namespace Talrara.Generated.Model;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

/// <summary>
/// BuildingFloorArea
/// </summary>
public class BuildingFloorArea : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BuildingFloorArea" /> class.
    /// </summary>
    /// <param name="floor">floor (required)</param>
    /// <param name="areaM2">areaM2 (required)</param>
    [JsonConstructor]
    public BuildingFloorArea(int floor, string areaM2)
    {
        // No range check here; Floor 0 or 101 is accepted until Validate runs.
        Floor = floor;
        AreaM2 = areaM2;
    }

    /// <summary>
    /// Gets or Sets Floor
    /// </summary>
    [JsonPropertyName("floor")]
    public int Floor { get; set; }

    /// <summary>
    /// Gets or Sets AreaM2
    /// </summary>
    [JsonPropertyName("areaM2")]
    public string AreaM2 { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class BuildingFloorArea {\n");
        sb.Append("  Floor: ").Append(Floor).Append("\n");
        sb.Append("  AreaM2: ").Append(AreaM2).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Floor (int) maximum
        if (Floor > (int)100)
        {
            // Floor must lie in 1..100 inclusive; both bounds are checked independently so only
            // one of these two can fire.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Floor, must be a value less than or equal to 100.", [ "Floor" ]);
        }

        // Floor (int) minimum
        if (Floor < (int)1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Floor, must be a value greater than or equal to 1.", [ "Floor" ]);
        }

        // AreaM2 (string) maxLength
        if (AreaM2 != null && AreaM2.Length > 16)
        {
            // The limit is inclusive: 16 characters pass, 17 fail.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AreaM2, length must be less than 16.", [ "AreaM2" ]);
        }

        // AreaM2 (string) pattern
        if (AreaM2 != null)
        {
            // Unlike BuildingFloor.AreaM2, no sign and at most 3 decimals, e.g. "120.125" passes,
            // "-5" and "1.2345" fail. Up to 12 integer digits plus "." and 3 decimals gives 16
            // characters, matching the length limit above.
            Regex regexAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
            if (!regexAreaM2.Match(this.AreaM2).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AreaM2, must match a pattern of " + regexAreaM2, [ "AreaM2" ]);
            }
        }

        yield break;
    }
}
