using System;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// NavTargetJournal
/// </summary>

public class NavTargetJournal : IValidatableObject
{
    /// <summary>
    /// Defines Screen
    /// </summary>
    public enum ScreenEnum
    {
        /// <summary>
        /// Enum Journal for value: journal
        /// </summary>
        Journal = 1
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum ScreenEnumFromString(string value)
    {
        // Ordinal, case-sensitive match: "Journal" or "JOURNAL" does not convert and throws below.
        if (value.Equals("journal"))
            return ScreenEnum.Journal;

        throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
    {
        // Same match as ScreenEnumFromString, but returns null instead of throwing; the converter
        // relies on this to raise its own JsonException.
        if (value.Equals("journal"))
            return ScreenEnum.Journal;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="ScreenEnum"/> to the json value
    /// </summary>
    public static string ScreenEnumToJsonValue(ScreenEnum value)
    {
        // Any other enum value, for example a cast integer such as (ScreenEnum)0, is not Journal
        // and throws.
        if (value == ScreenEnum.Journal)
            return "journal";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavTargetJournal" /> class.
    /// </summary>
    /// <param name="screen">screen (required).</param>
    /// <param name="projectId">projectId (required).</param>
    /// <param name="entryId">entryId (required).</param>
    [JsonConstructor]
    public NavTargetJournal(ScreenEnum screen, string projectId, string entryId)
    {
        // No null or length checks here; empty identifiers are caught only by Validate and null
        // ones only when the converter writes.
        Screen = screen;
        ProjectId = projectId;
        EntryId = entryId;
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
    /// Gets or Sets EntryId
    /// </summary>
    [JsonPropertyName("entryId")]
    public string EntryId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class NavTargetJournal {\n");
        sb.Append("  Screen: ").Append(Screen).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  EntryId: ").Append(EntryId).Append("\n");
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

        // to validate EntryId (string) minLength
        if (EntryId != null && EntryId.Length < 1)
            yield return new ValidationResult("Invalid value for EntryId, length must be greater than 1.", new [] { "EntryId" });
    }
}
