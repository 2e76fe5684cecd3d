namespace Talrara.Generated.Model;

using System;

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;


/// <summary>
/// ActivityPage
/// </summary>
public partial class ActivityPage : IValidatableObject
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivityPage" /> class.
    /// </summary>
    [JsonConstructor]
    public ActivityPage(List<ActivityEntry> entries, string? nextCursor = default)
    {
        // Entries is not checked for null here; the converter rejects null when reading and
        // writing.
        Entries = entries;
        NextCursor = nextCursor;
    }        

    /// <summary>
    /// Gets or Sets Entries
    /// </summary>
    [JsonPropertyName("entries")]
    public List<ActivityEntry> Entries { get; set; }

    /// <summary>
    /// Gets or Sets NextCursor
    /// </summary>
    [JsonPropertyName("nextCursor")]
    public string? NextCursor { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class ActivityPage {\n");
        sb.Append("  Entries: ").Append(Entries).Append("\n");
        sb.Append("  NextCursor: ").Append(NextCursor).Append("\n");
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
        // Up to 200 characters pass; 201 or more fail, despite the message saying "less than 200".
        if (this.NextCursor != null && this.NextCursor.Length > 200)
        {
            yield return new ValidationResult("Invalid value for NextCursor, length must be less than 200.", new [] { "NextCursor" });
        }

        // A null NextCursor is valid and passes this check.
        yield break;
    }
}
