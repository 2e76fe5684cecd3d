using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// WbsNodePatch
/// </summary>
public class WbsNodePatch : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WbsNodePatch" /> class.
    /// </summary>
    [JsonConstructor]
    public WbsNodePatch(Option<string?> name = default, Option<int?> repeat = default, Option<string?> unitValue = default, Option<string?> parentId = default)
    {
        // Every field is optional, so a patch sends only the fields that were set; an unset field
        // leaves the server value untouched.
        NameOption = name;
        RepeatOption = repeat;
        UnitValueOption = unitValue;
        ParentIdOption = parentId;
    }

    /// <summary>
    /// Used to track the state of Name
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> NameOption { get; private set; }

    /// <summary>
    /// Gets or Sets Name
    /// </summary>
    [JsonPropertyName("name")]
    public string Name
    {
        // The property is typed as non-nullable string but returns null when the Option is unset.
        get { return this.NameOption.Value; }
        set { this.NameOption = new(value); }
    }

    /// <summary>
    /// Used to track the state of Repeat
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> RepeatOption { get; private set; }

    /// <summary>
    /// Gets or Sets Repeat
    /// </summary>
    [JsonPropertyName("repeat")]
    public int? Repeat { get { return this.RepeatOption.Value; } set { this.RepeatOption = new(value); } }

    /// <summary>
    /// Used to track the state of UnitValue
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> UnitValueOption { get; private set; }

    /// <summary>
    /// Gets or Sets UnitValue
    /// </summary>
    [JsonPropertyName("unitValue")]
    public string UnitValue { get { return this.UnitValueOption.Value; } set { this.UnitValueOption = new(value); } }

    /// <summary>
    /// Used to track the state of ParentId
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ParentIdOption { get; private set; }

    /// <summary>
    /// Gets or Sets ParentId
    /// </summary>
    [JsonPropertyName("parentId")]
    public string ParentId { get { return this.ParentIdOption.Value; } set { this.ParentIdOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class WbsNodePatch {\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  Repeat: ").Append(Repeat).Append("\n");
        sb.Append("  UnitValue: ").Append(UnitValue).Append("\n");
        sb.Append("  ParentId: ").Append(ParentId).Append("\n");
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
        if (this.Name != null)
        {
            if (this.Name.Length > 200)
            {
                yield return new ValidationResult("Invalid value for Name, length must be less than 200.", new[] { "Name" });
            }
        }

        // A set Name must have a length of 1 to 200. An empty string fails here, unlike in a
        // draft.
        if (this.Name != null)
        {
            if (this.Name.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", new[] { "Name" });
            }
        }

        // Both range checks run only when Repeat was set; a set-but-null value passes both,
        // because lifted comparisons with null are false.
        if (this.RepeatOption.IsSet)
            if (this.Repeat > (int?)10000)
            {
                yield return new ValidationResult("Invalid value for Repeat, must be a value less than or equal to 10000.", new[] { "Repeat" });
            }

        if (this.RepeatOption.IsSet)
            if (this.Repeat < (int?)1)
            {
                yield return new ValidationResult("Invalid value for Repeat, must be a value greater than or equal to 1.", new[] { "Repeat" });
            }

        // This is the same numeric-string pattern as the draft: an optional minus sign, digits,
        // and an optional fractional part, with no exponent.
        if (this.UnitValueOption.Value != null)
        {
            Regex regexUnitValue = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            if (this.UnitValueOption.Value != null && !regexUnitValue.Match(this.UnitValueOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for UnitValue, must match a pattern of " + regexUnitValue, new[] { "UnitValue" });
            }
        }

        // A ParentId, if set, must be non-empty; an empty string fails.
        if (this.ParentId != null)
        {
            if (this.ParentId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ParentId, length must be greater than 1.", new[] { "ParentId" });
            }
        }
    }
}
