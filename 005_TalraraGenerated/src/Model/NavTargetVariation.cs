namespace Talrara.Generated.Model;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

/// <summary>
/// Navigation target for a variation screen; Screen can only be Variation, and ProjectId with
/// VariationId select the variation.
/// </summary>
public class NavTargetVariation : IValidatableObject
{

    public enum ScreenEnum
    {
        /// <summary>
        /// Enum Variation for value: variation
        /// </summary>
        Variation = 1,
    }

    /// <summary>
    /// Strict parse with case-sensitive matching; "Variation" throws, and null throws
    /// NullReferenceException.
    /// </summary>
    public static ScreenEnum ScreenEnumFromString(string value)
    {
        if (value.Equals("variation"))
            return ScreenEnum.Variation;
        throw new NotImplementedException("Could not convert value to type ScreenEnum: '" + value + "'");
    }

    /// <summary>
    /// Lenient parse returning null for unknown text so the reader can raise JsonException.
    /// </summary>
    public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
    {
        if (value.Equals("variation"))
            return ScreenEnum.Variation;
        return null;
    }

    /// <summary>
    /// Only Variation maps to text; a cast value outside the enum throws.
    /// </summary>
    public static string ScreenEnumToJsonValue(ScreenEnum value)
    {
        if (value == ScreenEnum.Variation)
            return "variation";
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Screen
    /// </summary>
    [JsonPropertyName("screen")]
    public ScreenEnum Screen { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavTargetVariation" /> class.
    /// </summary>
    /// <param name="screen"></param>
    /// <param name="projectId"></param>
    /// <param name="variationId"></param>
    [JsonConstructor]
    public NavTargetVariation(ScreenEnum screen, string projectId, string variationId)
    {
        // No checks run here; bad ids surface only through Validate or when the object is written.
        Screen = screen;
        ProjectId = projectId;
        VariationId = variationId;
    }

    /// <summary>
    /// Gets or Sets ProjectId
    /// </summary>
    [JsonPropertyName("projectId")]
    public string ProjectId { get; set; }

    /// <summary>
    /// Gets or Sets VariationId
    /// </summary>
    [JsonPropertyName("variationId")]
    public string VariationId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class NavTargetVariation {\n");
        sb.Append("  Screen: ").Append(Screen).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  VariationId: ").Append(VariationId).Append("\n");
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
        // ProjectId (string) minLength
        if (ProjectId != null && ProjectId.Length < 1)
        {
            // Fails only for an empty string; length 1 passes despite the message wording. Null is
            // not checked here.
            yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", [ "ProjectId" ]);
        }

        // VariationId (string) minLength
        if (VariationId != null && VariationId.Length < 1)
        {
            yield return new ValidationResult("Invalid value for VariationId, length must be greater than 1.", [ "VariationId" ]);
        }
    }
}
