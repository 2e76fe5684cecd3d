using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// RetentionReleaseRequest
/// </summary>
public class RetentionReleaseRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RetentionReleaseRequest" /> class.
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="date"></param>
    [JsonConstructor]
    public RetentionReleaseRequest(RetentionReleaseKind kind, DateOnly date)
    {
        // Both values are value types, so this request can never hold a missing kind or date once
        // built.
        Kind = kind;
        Date = date;
    }

    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public RetentionReleaseKind Kind { get; set; }

    /// <summary>
    /// Gets or Sets Date
    /// </summary>
    [JsonPropertyName("date")]
    public DateOnly Date { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Date is appended through its default ToString, which follows the current culture, unlike
        // the fixed wire format the converter uses.
        StringBuilder sb = new();
        sb.Append("class RetentionReleaseRequest {\n");
        sb.Append("  Kind: ").Append(Kind).Append('\n');
        sb.Append("  Date: ").Append(Date).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // There are no constraints to check; every kind and date pair passes validation.
        yield break;
    }
}
