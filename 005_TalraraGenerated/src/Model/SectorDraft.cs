using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Set a sector&#39;s display name.
/// </summary>
public class SectorDraft : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SectorDraft" /> class.
    /// </summary>
    /// <param name="name"></param>
    [JsonConstructor]
    public SectorDraft(string name)
    {
        Name = name;
    }

    /// <summary>
    /// Gets Name
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class SectorDraft {\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }


    /// <inheritdoc />
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // Limits are 1 to 60 characters inclusive, despite the messages; a 60-character name
        // passes and 61 fails. Length counts UTF-16 units, so some characters count as 2.
        if (Name != null && Name.Length > 60)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 60.", new [] { "Name" });
        }

        // This only fires for an empty string; null skips both checks here.
        if (Name != null && Name.Length < 1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
        }

        yield break;
    }
}
