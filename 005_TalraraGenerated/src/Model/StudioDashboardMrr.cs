using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Talrara.Generated.Model;

/// <summary>
/// StudioDashboardMrr
/// </summary>
public class StudioDashboardMrr : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StudioDashboardMrr" /> class.
    /// </summary>
    /// <param name="seats">seats (required).</param>
    /// <param name="addons">addons (required).</param>
    /// <param name="total">total (required).</param>
    [JsonConstructor]
    public StudioDashboardMrr(string seats, string addons, string total)
    {
        // All three amounts are kept as strings, so whole-number values longer than any fixed-size
        // integer can hold are kept exactly.
        Seats = seats;
        Addons = addons;
        Total = total;
    }

    /// <summary>
    /// Gets or Sets Seats
    /// </summary>
    [JsonPropertyName("seats")]
    public string Seats { get; set; }

    /// <summary>
    /// Gets or Sets Addons
    /// </summary>
    [JsonPropertyName("addons")]
    public string Addons { get; set; }

    /// <summary>
    /// Gets or Sets Total
    /// </summary>
    [JsonPropertyName("total")]
    public string Total { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class StudioDashboardMrr {\n");
        sb.Append("  Seats: ").Append(Seats).Append('\n');
        sb.Append("  Addons: ").Append(Addons).Append('\n');
        sb.Append("  Total: ").Append(Total).Append('\n');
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
        // Seats (string) pattern
        if (Seats != null)
        {
            // Each field gets the same whole-number pattern; a value such as "1500" passes, while
            // "1500.00" or " 1500" fails.
            Regex regexSeats = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexSeats.Match(Seats).Success)
            {
                // The three checks are independent, so one validation pass can report all three
                // bad fields.
                yield return new ValidationResult("Invalid value for Seats, must match a pattern of " + regexSeats, new [] { "Seats" });
            }
        }

        // Addons (string) pattern
        if (Addons != null)
        {
            Regex regexAddons = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexAddons.Match(Addons).Success)
            {
                yield return new ValidationResult("Invalid value for Addons, must match a pattern of " + regexAddons, new [] { "Addons" });
            }
        }

        // Total (string) pattern
        if (Total != null)
        {
            Regex regexTotal = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexTotal.Match(Total).Success)
            {
                yield return new ValidationResult("Invalid value for Total, must match a pattern of " + regexTotal, new [] { "Total" });
            }
        }
    }
}
