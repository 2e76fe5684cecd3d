using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A cursor-paged slice of orders. &#x60;next&#x60; is the cursor for the following page, if any.
/// </summary>
public class StudioOrderPage : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StudioOrderPage" /> class.
    /// </summary>
    [JsonConstructorAttribute]
    public StudioOrderPage(List<StudioOrder> items, string? next = default)
    {
        // Items is stored without checking; the converter's WriteProperties rejects a null list
        // when writing.
        Items = items;
        // A null Next marks the last page; the converter still writes the key, with a null value.
        Next = next;
    }

    /// <summary>
    /// Gets or Sets Items
    /// </summary>
    [JsonPropertyName("items")]
    public List<StudioOrder> Items { get; set; }

    /// <summary>
    /// Gets or Sets Next
    /// </summary>
    [JsonPropertyName("next")]
    public string Next { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class StudioOrderPage {\n");
        sb.Append("  Items: ").Append(Items).Append('\n');
        sb.Append("  Next: ").Append(Next).Append('\n');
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
        // Nothing is checked at this level, and the orders in Items are not validated from here.
        yield break;
    }
}
