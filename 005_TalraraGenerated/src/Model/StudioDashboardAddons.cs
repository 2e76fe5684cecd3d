using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Talrara.Generated.Model;

/// <summary>
/// StudioDashboardAddons
/// </summary>
public class StudioDashboardAddons : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StudioDashboardAddons" /> class.
    /// </summary>
    /// <param name="offices">offices (required).</param>
    /// <param name="packs">packs (required).</param>
    /// <param name="singles">singles (required).</param>
    /// <param name="monthly">monthly (required).</param>
    [JsonConstructor]
    public StudioDashboardAddons(int offices, int packs, int singles, string monthly)
    {
        // The constructor does not check that Monthly is a digit string; that pattern is enforced
        // only when validation runs.
        Offices = offices;
        Packs = packs;
        Singles = singles;
        Monthly = monthly;
    }

    /// <summary>
    /// Gets or Sets Offices
    /// </summary>
    [JsonPropertyName("offices")]
    public int Offices { get; set; }

    /// <summary>
    /// Gets or Sets Packs
    /// </summary>
    [JsonPropertyName("packs")]
    public int Packs { get; set; }

    /// <summary>
    /// Gets or Sets Singles
    /// </summary>
    [JsonPropertyName("singles")]
    public int Singles { get; set; }

    /// <summary>
    /// Gets or Sets Monthly
    /// </summary>
    [JsonPropertyName("monthly")]
    public string Monthly { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class StudioDashboardAddons {\n");
        sb.Append("  Offices: ").Append(Offices).Append('\n');
        sb.Append("  Packs: ").Append(Packs).Append('\n');
        sb.Append("  Singles: ").Append(Singles).Append('\n');
        sb.Append("  Monthly: ").Append(Monthly).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Monthly (string) pattern
        if (Monthly != null)
        {
            // The pattern accepts an optional leading minus and one or more digits, for example
            // "-1200" or "0", and rejects "12.50", "1,200", "+5" and the empty string.
            Regex regexMonthly = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexMonthly.Match(Monthly).Success)
            {
                // A null Monthly produces no result here, so whether it is required is decided by
                // the converter.
                yield return new ValidationResult("Invalid value for Monthly, must match a pattern of " + regexMonthly, new [] { "Monthly" });
            }
        }
    }
}
