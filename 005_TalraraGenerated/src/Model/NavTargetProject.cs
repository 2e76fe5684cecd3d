using System;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// NavTargetProject
/// </summary>

public class NavTargetProject : IValidatableObject
{
    /// <summary>
    /// Defines Screen
    /// </summary>
    public enum ScreenEnum
    {
        /// <summary>
        /// Enum Project for value: project
        /// </summary>
        Project = 1
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum ScreenEnumFromString(string value)
    {
        // Ordinal, case-sensitive: only the exact string "project" converts; anything else throws.
        if (value.Equals("project"))
            return ScreenEnum.Project;

        throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
    {
        // Same match as ScreenEnumFromString, but returns null instead of throwing so the caller
        // chooses the error.
        if (value.Equals("project"))
            return ScreenEnum.Project;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="ScreenEnum"/> to the json value
    /// </summary>
    public static string ScreenEnumToJsonValue(ScreenEnum value)
    {
        // Any value other than Project, for example (ScreenEnum)0, throws here.
        if (value == ScreenEnum.Project)
            return "project";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavTargetProject" /> class.
    /// </summary>
    /// <param name="screen">screen (required).</param>
    /// <param name="projectId">projectId (required).</param>
    [JsonConstructor]
    public NavTargetProject(ScreenEnum screen, string projectId)
    {
        // No checks at construction; an empty ProjectId is reported by Validate, and a null one
        // only when it is serialized.
        Screen = screen;
        ProjectId = projectId;
    }

    /// <summary>
    /// Gets or Sets Screen
    /// </summary>
    [JsonPropertyName("screen")]
    public ScreenEnum Screen { get; set; }

    /// <summary>
    /// Gets or Sets ProjectId
    /// </summary>
    [JsonPropertyName("projectId")]
    public string ProjectId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class NavTargetProject {\n");
        sb.Append("  Screen: ").Append(Screen).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // to validate ProjectId (string) minLength
        if (ProjectId != null && ProjectId.Length < 1)
            yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
    }
}
