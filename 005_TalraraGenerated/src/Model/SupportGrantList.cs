using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model;

/// <summary>
/// Wrapper for a list of grants under the JSON property "items".
/// </summary>
public class SupportGrantList : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SupportGrantList" /> class.
    /// </summary>
    [JsonConstructor]
    public SupportGrantList(List<SupportGrant> items)
    {
        Items = items;
    }

    /// <summary>
    /// Gets or Sets Items
    /// </summary>
    [JsonPropertyName("items")]
    public List<SupportGrant> Items { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class SupportGrantList {\n");
        // Appends the List itself, so the text shows the list's type name and not the grants in
        // it.
        sb.Append("  Items: ").Append(Items).Append("\n");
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
        // There are no rules to check, so validation always passes. The grants inside the list are
        // not validated here.
        yield break;
    }
}
