using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// RetentionReversalRequest
/// </summary>
public class RetentionReversalRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RetentionReversalRequest" /> class.
    /// </summary>
    /// <param name="date"></param>
    [JsonConstructor]
    public RetentionReversalRequest(DateOnly date)
    {
        // DateOnly is a value type, so the date is always present once the object is built.
        Date = date;
    }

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
        StringBuilder sb = new();
        sb.Append("class RetentionReversalRequest {\n");
        // Uses the culture's default date text, not the wire format from the converter.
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
        // There are no rules to check, so any date passes.
        yield break;
    }
}
