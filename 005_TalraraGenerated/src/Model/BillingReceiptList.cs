using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// Response model wrapping receipts. Validation adds no checks and does not run the receipts' own
/// pattern checks.
/// </summary>
public class BillingReceiptList : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BillingReceiptList" /> class.
    /// </summary>
    /// <param name="items">items (required).</param>
    [JsonConstructor]
    public BillingReceiptList(List<BillingReceipt> items)
    {
        Items = items;
    }
    
    /// <summary>
    /// Gets or Sets Items
    /// </summary>
    [JsonPropertyName("items")]
    public List<BillingReceipt> Items { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class BillingReceiptList {\n");
        // Items prints the list's type name, not the receipts.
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
        // No rules are declared for this list, so validation always succeeds.
        yield break;
    }
}
