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
/// WbsNodeDraft
/// </summary>
public class WbsNodeDraft : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WbsNodeDraft" /> class.
    /// </summary>
    [JsonConstructor]
    public WbsNodeDraft(string parentId, Option<NodeType?> type = default, Option<string?> name = default, Option<int?> repeat = default, Option<string?> unitValue = default)
    {
        // ParentId is stored directly rather than wrapped in an Option, so it is always treated as
        // present and the writer always emits it.
        ParentId = parentId;
        // An unset Option (default) means the field is left out of the JSON, which differs from
        // being set to null; the setters below always mark a field as set, even when given null.
        TypeOption = type;
        NameOption = name;
        RepeatOption = repeat;
        UnitValueOption = unitValue;
    }

    /// <summary>
    /// Used to track the state of Type
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<NodeType?> TypeOption { get; private set; }

    /// <summary>
    /// Gets or Sets Type
    /// </summary>
    [JsonPropertyName("type")]
    public NodeType? Type { get { return this.TypeOption.Value; } set { this.TypeOption = new(value); } }

    /// <summary>
    /// Gets or Sets ParentId
    /// </summary>
    [JsonPropertyName("parentId")]
    public string ParentId { get; set; }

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
        // Reading an unset Name returns the Option's default value rather than throwing, so null
        // here can mean either absent or explicitly null.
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
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class WbsNodeDraft {\n");
        // Values are appended raw, so a null field prints as an empty line entry with nothing
        // after the colon.
        sb.Append("  ParentId: ").Append(ParentId).Append("\n");
        sb.Append("  Type: ").Append(Type).Append("\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  Repeat: ").Append(Repeat).Append("\n");
        sb.Append("  UnitValue: ").Append(UnitValue).Append("\n");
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
        // Length limits apply only when a value is present; a null ParentId passes here and is
        // rejected only by the writer.
        if (this.ParentId != null)
        {
            // A length of exactly 64 passes, because the test is "greater than", despite the
            // message saying "less than".
            if (this.ParentId.Length > 64)
            {
                yield return new ValidationResult("Invalid value for ParentId, length must be less than 64.", new[] { "ParentId" });
            }
        }

        if (this.Name != null)
        {
            // Exactly 200 characters passes; 201 fails. There is no lower bound, so an empty Name
            // is accepted in a draft.
            if (this.Name.Length > 200)
            {
                yield return new ValidationResult("Invalid value for Name, length must be less than 200.", new[] { "Name" });
            }
        }

        // Both range checks run only when Repeat was set. A set-but-null Repeat makes both
        // comparisons false, so it passes.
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

        // For example, "12", "-3.5" and "0.25" match, while ".5", "1." and "1e3" do not. Because
        // the pattern uses \d without ECMAScript, non-ASCII Unicode digits also match.
        if (this.UnitValueOption.Value != null)
        {
            // The Regex is built again on every validation call, and its pattern text is put into
            // the error message.
            Regex regexUnitValue = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            if (this.UnitValueOption.Value != null && !regexUnitValue.Match(this.UnitValueOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for UnitValue, must match a pattern of " + regexUnitValue, new[] { "UnitValue" });
            }
        }
    }
}
