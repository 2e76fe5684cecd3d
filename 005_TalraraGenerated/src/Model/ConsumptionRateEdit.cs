/*
 * Holds one editable consumption-rate entry. Five required strings are set in the constructor, and
 * five optional fields are kept in Option wrappers so the JSON converter can tell an unset field
 * from one that was given a value. The public optional properties read through their wrappers, and
 * assigning to one replaces the wrapper. Validate checks the lengths of four required strings and
 * of SourceRef, and checks the numeric form of Rate, yielding one result per broken rule. The
 * converter in this document does not call Validate.
 */
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model;

/// <summary>
/// Validate is an iterator, so no rule is checked until the caller enumerates its results. Code
/// that validates through the DataAnnotations Validator reaches it via this interface.
/// </summary>
public class ConsumptionRateEdit : System.ComponentModel.DataAnnotations.IValidatableObject
{
/// <summary>
/// The required values are stored as given, with no null or length check. Optional arguments arrive
/// already wrapped in Option, so the caller, such as the converter's Read, decides whether each one
/// counts as set.
/// </summary>
[System.Text.Json.Serialization.JsonConstructor]
    public ConsumptionRateEdit(string materialKey, string label, string perUnit, string materialUnit, string rate, Talrara.Generated.Client.Option<string> id = default, Talrara.Generated.Client.Option<string> sourceRef = default, Talrara.Generated.Client.Option<bool?> verified = default, Talrara.Generated.Client.Option<string> boqLineId = default, Talrara.Generated.Client.Option<string> itemCode = default)
    {
        MaterialKey = materialKey;
        Label = label;
        PerUnit = perUnit;
        MaterialUnit = materialUnit;
        Rate = rate;
        IdOption = id;
        SourceRefOption = sourceRef;
        VerifiedOption = verified;
        BoqLineIdOption = boqLineId;
        ItemCodeOption = itemCode;
    }

    [System.Text.Json.Serialization.JsonPropertyName("materialKey")]
    public string MaterialKey { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("label")]
    public string Label { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("perUnit")]
    public string PerUnit { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("materialUnit")]
    public string MaterialUnit { get; set; }

    /// <summary>
    /// Rate stays a string. Validate accepts only an optional minus sign, digits and an optional
    /// dot followed by digits, and nothing here parses it to a number.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("rate")]
    public string Rate { get; set; }

    /// <summary>
    /// Used to track changes in a proxy object
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<string> IdOption { get; private set; }

    /// <summary>
    /// Reading converts the wrapper back to a string. Assigning, even null, builds a new Option
    /// around the value, so after Id = null the converter treats the field as set and its
    /// WriteProperties throws ArgumentNullException.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("id")]
    public string Id { get { return this.IdOption; } set { this.IdOption = new(value); } }

    /// <summary>
    /// Trace back to the BOM source row (pdf/spec...)
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<string> SourceRefOption { get; private set; }

    /// <summary>
    /// Trace back to the BOM source row (pdf/spec...)
    /// </summary>
    /// <value>Trace back to the BOM source row (pdf/spec...)</value>
    [System.Text.Json.Serialization.JsonPropertyName("sourceRef")]
    public string SourceRef { get { return this.SourceRefOption; } set { this.SourceRefOption = new(value); } }

    /// <summary>
    /// Used to track changes in a proxy object
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<bool?> VerifiedOption { get; private set; }

    /// <summary>
    /// If Verified is assigned null, WriteProperties has no guard for it and throws
    /// InvalidOperationException when it reads the empty bool?'s Value. Read rejects a JSON null
    /// for verified with ArgumentNullException.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("verified")]
    public bool? Verified { get { return this.VerifiedOption; } set { this.VerifiedOption = new(value); } }

    /// <summary>
    /// Used to track changes in a proxy object
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<string> BoqLineIdOption { get; private set; }

    [System.Text.Json.Serialization.JsonPropertyName("boqLineId")]
    public string BoqLineId { get { return this.BoqLineIdOption; } set { this.BoqLineIdOption = new(value); } }

    [System.Text.Json.Serialization.JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<string> ItemCodeOption { get; private set; }

    [System.Text.Json.Serialization.JsonPropertyName("itemCode")]
    public string ItemCode { get { return this.ItemCodeOption; } set { this.ItemCodeOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Produces one "Name: value" line per property. Null strings and a null Verified append
        // nothing, so they show as an empty value; otherwise Verified prints True or False.
        var sb = new System.Text.StringBuilder();
        sb.Append("class ConsumptionRateEdit {\n");
        sb.Append("  MaterialKey: ").Append(this.MaterialKey).Append("\n");
        sb.Append("  Label: ").Append(this.Label).Append("\n");
        sb.Append("  PerUnit: ").Append(this.PerUnit).Append("\n");
        sb.Append("  MaterialUnit: ").Append(this.MaterialUnit).Append("\n");
        sb.Append("  Rate: ").Append(this.Rate).Append("\n");
        sb.Append("  Id: ").Append(this.Id).Append("\n");
        sb.Append("  SourceRef: ").Append(this.SourceRef).Append("\n");
        sb.Append("  Verified: ").Append(this.Verified).Append("\n");
        sb.Append("  BoqLineId: ").Append(this.BoqLineId).Append("\n");
        sb.Append("  ItemCode: ").Append(this.ItemCode).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // MaterialKey (string) maxLength
        if (this.MaterialKey != null && this.MaterialKey.Length > 60)
        {
            // Each rule checks its field only when the field is non-null, so a null required
            // string yields no result here. The test is strictly greater than 60, so a
            // 60-character key passes and a 61-character key fails.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaterialKey, length must be less than 60.", ["MaterialKey"]);
        }

        // MaterialKey (string) minLength
        if (this.MaterialKey != null && this.MaterialKey.Length < 1)
        {
            // Only a zero-length string falls below 1, so a single character already passes this
            // rule.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaterialKey, length must be greater than 1.", ["MaterialKey"]);
        }

        // Label (string) maxLength
        if (this.Label != null && this.Label.Length > 160)
        {
            // Same shape with a ceiling of 160: a 160-character label passes and a 161-character
            // label yields a result.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Label, length must be less than 160.", ["Label"]);
        }

        // Label (string) minLength
        if (this.Label != null && this.Label.Length < 1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Label, length must be greater than 1.", ["Label"]);
        }

        // PerUnit (string) maxLength
        if (this.PerUnit != null && this.PerUnit.Length > 20)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PerUnit, length must be less than 20.", ["PerUnit"]);
        }

        // PerUnit (string) minLength
        if (this.PerUnit != null && this.PerUnit.Length < 1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PerUnit, length must be greater than 1.", ["PerUnit"]);
        }

        // MaterialUnit (string) maxLength
        if (this.MaterialUnit != null && this.MaterialUnit.Length > 20)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaterialUnit, length must be less than 20.", ["MaterialUnit"]);
        }

        // MaterialUnit (string) minLength
        if (this.MaterialUnit != null && this.MaterialUnit.Length < 1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaterialUnit, length must be greater than 1.", ["MaterialUnit"]);
        }

        // A null Rate skips the pattern check entirely, so this rule yields nothing for it.
        if (this.Rate != null)
        {
            // Rate (string) pattern
            Regex regexRate = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // "12", "-0.75" and "3.0" match. ".5", "1.", "+2", "1e3" and "1,5" fail. Without the
            // ECMAScript option, \d also matches non-ASCII Unicode digits.
            if (false == regexRate.Match(this.Rate).Success)
            {
                // The message embeds the pattern through Regex.ToString, which returns the pattern
                // text.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new[] { "Rate" });
            }
        }

        // SourceRef (string) maxLength
        if (this.SourceRef != null && this.SourceRef.Length > 400)
        {
            // SourceRef is the only optional field with a rule, and it has no minimum. Id,
            // BoqLineId, ItemCode and Verified are not checked here.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SourceRef, length must be less than 400.", ["SourceRef"]);
        }
    }
}
