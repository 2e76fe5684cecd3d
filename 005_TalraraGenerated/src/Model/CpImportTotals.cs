namespace Talrara.Generated.Model;

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Buffers;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

/// <summary>
/// CpImportTotals
/// </summary>
public class CpImportTotals : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CpImportTotals" /> class.
    /// </summary>
    [JsonConstructor]
    public CpImportTotals(int rows, int importable, int blocked, int warnings, int alreadyImported, string iqd, string reimbursable, string feeBase, Option<string?> fee = default)
    {
        // Amounts are kept as strings so large dinar totals keep every digit; Validate checks that
        // each is a whole number.
        Rows = rows;
        Importable = importable;
        Blocked = blocked;
        Warnings = warnings;
        AlreadyImported = alreadyImported;
        Iqd = iqd;
        Reimbursable = reimbursable;
        FeeBase = feeBase;
        // Fee is optional; FeeOption records whether it was given, even as null.
        FeeOption = fee;
    }

    /// <summary>
    /// Gets or Sets Rows
    /// </summary>
    [JsonPropertyName("rows")]
    public int Rows { get; set; }

    /// <summary>
    /// Gets or Sets Importable
    /// </summary>
    [JsonPropertyName("importable")]
    public int Importable { get; set; }

    /// <summary>
    /// Gets or Sets Blocked
    /// </summary>
    [JsonPropertyName("blocked")]
    public int Blocked { get; set; }

    /// <summary>
    /// Gets or Sets Warnings
    /// </summary>
    [JsonPropertyName("warnings")]
    public int Warnings { get; set; }

    /// <summary>
    /// Gets or Sets AlreadyImported
    /// </summary>
    [JsonPropertyName("alreadyImported")]
    public int AlreadyImported { get; set; }

    /// <summary>
    /// Gets or Sets Iqd
    /// </summary>
    [JsonPropertyName("iqd")]
    public string Iqd { get; set; }

    /// <summary>
    /// Gets or Sets Reimbursable
    /// </summary>
    [JsonPropertyName("reimbursable")]
    public string Reimbursable { get; set; }

    /// <summary>
    /// Gets or Sets FeeBase
    /// </summary>
    [JsonPropertyName("feeBase")]
    public string FeeBase { get; set; }

    /// <summary>
    /// Used to track if the property is set (even if null).
    /// </summary>
    [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> FeeOption { get; private set; }

    /// <summary>
    /// Gets or Sets Fee
    /// </summary>
    [JsonPropertyName("fee")]
    public string? Fee { get { return this.FeeOption.Value; } set { this.FeeOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    public override string ToString()
    {
        // Builds a multi-line dump for logs; a null Fee appears as empty text.
        StringBuilder sb = new StringBuilder();
        sb.Append("class CpImportTotals {\n");
        sb.Append("  Rows: ").Append(Rows).Append("\n");
        sb.Append("  Importable: ").Append(Importable).Append("\n");
        sb.Append("  Blocked: ").Append(Blocked).Append("\n");
        sb.Append("  Warnings: ").Append(Warnings).Append("\n");
        sb.Append("  AlreadyImported: ").Append(AlreadyImported).Append("\n");
        sb.Append("  Iqd: ").Append(Iqd).Append("\n");
        sb.Append("  Reimbursable: ").Append(Reimbursable).Append("\n");
        sb.Append("  FeeBase: ").Append(FeeBase).Append("\n");
        sb.Append("  Fee: ").Append(Fee).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the model
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Iqd (string) pattern
        if (Iqd != null)
        {
            // Allows an optional leading minus and at least one digit, e.g. "-2500" or "0";
            // "1,000", "12.5", "+5" and the empty string fail.
            Regex regexIqd = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Each amount is checked independently, so one bad value does not hide the others.
            if (!regexIqd.Match(this.Iqd).Success)
            {
                // The member name tells a caller which property failed.
                yield return new ValidationResult("Invalid value for Iqd, must match a pattern of " + regexIqd, [new("Iqd")]);
            }
        }

        // Reimbursable (string) pattern
        if (Reimbursable != null)
        {
            // Same whole-number rule as the total amount.
            Regex regexReimbursable = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexReimbursable.Match(this.Reimbursable).Success)
            {
                yield return new ValidationResult("Invalid value for Reimbursable, must match a pattern of " + regexReimbursable, [new("Reimbursable")]);
            }
        }

        // FeeBase (string) pattern
        if (FeeBase != null)
        {
            // Same whole-number rule applies to the fee base.
            Regex regexFeeBase = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexFeeBase.Match(this.FeeBase).Success)
            {
                yield return new ValidationResult("Invalid value for FeeBase, must match a pattern of " + regexFeeBase, [new("FeeBase")]);
            }
        }

        // Fee (string) pattern
        if (FeeOption.Value != null)
        {
            // Only a present, non-null Fee is checked; absent or null Fee produces no result.
            Regex regexFee = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (FeeOption.Value != null && !regexFee.Match(this.FeeOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for Fee, must match a pattern of " + regexFee, [new("Fee")]);
            }
        }


        // Yields nothing further, so a model with every amount whole returns an empty sequence.
        yield break;
    }
}
