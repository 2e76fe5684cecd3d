namespace Talrara.Generated.Model;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

/// <summary>
/// BuildingFloor
/// </summary>
public class BuildingFloor : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BuildingFloor" /> class.
    /// </summary>
    /// <param name="id">id (required)</param>
    /// <param name="nodeId">nodeId (required)</param>
    /// <param name="level">level (required)</param>
    /// <param name="kind">kind (required)</param>
    /// <param name="use">use (required)</param>
    /// <param name="isTemplate">isTemplate (required)</param>
    /// <param name="exceptions">exceptions (required)</param>
    /// <param name="areaM2">areaM2 (required)</param>
    /// <param name="templateId">templateId (required)</param>
    [JsonConstructor]
    public BuildingFloor(string id, string nodeId, int level, FloorKind kind, string use, bool isTemplate, int exceptions, string areaM2 = null, string templateId = null)
    {
        // The constructor stores values as given and checks nothing; range and pattern rules apply
        // only when Validate is run.
        Id = id;
        NodeId = nodeId;
        Level = level;
        Kind = kind;
        Use = use;
        IsTemplate = isTemplate;
        Exceptions = exceptions;
        // AreaM2 and TemplateId default to null but must still appear in JSON, where they may be
        // null.
        AreaM2 = areaM2;
        TemplateId = templateId;
    }

    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public FloorKind Kind { get; set; }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public string Id { get; set; }

    /// <summary>
    /// Gets or Sets NodeId
    /// </summary>
    [JsonPropertyName("nodeId")]
    public string NodeId { get; set; }

    /// <summary>
    /// Gets or Sets Level
    /// </summary>
    [JsonPropertyName("level")]
    public int Level { get; set; }

    /// <summary>
    /// Gets or Sets Use
    /// </summary>
    [JsonPropertyName("use")]
    public string Use { get; set; }

    /// <summary>
    /// Gets or Sets IsTemplate
    /// </summary>
    [JsonPropertyName("isTemplate")]
    public bool IsTemplate { get; set; }

    /// <summary>
    /// Gets or Sets Exceptions
    /// </summary>
    [JsonPropertyName("exceptions")]
    public int Exceptions { get; set; }

    /// <summary>
    /// Gets or Sets AreaM2
    /// </summary>
    [JsonPropertyName("areaM2")]
    public string AreaM2 { get; set; }

    /// <summary>
    /// Gets or Sets TemplateId
    /// </summary>
    [JsonPropertyName("templateId")]
    public string TemplateId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class BuildingFloor {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  NodeId: ").Append(NodeId).Append("\n");
        sb.Append("  Level: ").Append(Level).Append("\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Use: ").Append(Use).Append("\n");
        sb.Append("  IsTemplate: ").Append(IsTemplate).Append("\n");
        sb.Append("  Exceptions: ").Append(Exceptions).Append("\n");
        sb.Append("  AreaM2: ").Append(AreaM2).Append("\n");
        sb.Append("  TemplateId: ").Append(TemplateId).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // NodeId (string) minLength
        if (NodeId != null && NodeId.Length < 1)
        {
            // Length < 1 only catches the empty string, so one character passes despite the
            // message's wording. A null NodeId is not reported here.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for NodeId, length must be greater than 1.", [ "NodeId" ]);
        }

        // Exceptions (int) minimum
        if (Exceptions < (int)0)
        {
            // Exceptions may be zero; only negative counts are reported.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Exceptions, must be a value greater than or equal to 0.", [ "Exceptions" ]);
        }

        // AreaM2 (string) pattern
        if (AreaM2 != null)
        {
            // Allows an optional leading minus and an optional fraction, e.g. "-12.5" and "300"
            // match, while "1e3", ".5" and "12." do not. No length limit applies to this field.
            Regex regexAreaM2 = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (AreaM2 != null && !regexAreaM2.Match(this.AreaM2).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AreaM2, must match a pattern of " + regexAreaM2, [ "AreaM2" ]);
            }
        }

        // TemplateId (string) maxLength
        if (TemplateId != null && TemplateId.Length > 64)
        {
            // The limit is inclusive: a 64-character TemplateId passes, 65 fails.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TemplateId, length must be less than 64.", [ "TemplateId" ]);
        }

        yield break;
    }
}
