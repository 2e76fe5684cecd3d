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
/// Navigation target for a single sheet screen; Screen acts as the discriminator and can only ever
/// hold Sheet, while ProjectId and SheetId pick the sheet.
/// </summary>
public class NavTargetSheet : IValidatableObject
{

    public enum ScreenEnum
    {
        /// <summary>
        /// Enum Sheet for value: sheet
        /// </summary>
        Sheet = 1,
    }

    /// <summary>
    /// Strict parse used where an unknown screen is a programming error; matching is ordinal and
    /// case-sensitive, so "Sheet" throws.
    /// </summary>
    public static ScreenEnum ScreenEnumFromString(string value)
    {
        // A null value throws NullReferenceException here, not NotImplementedException, because
        // Equals is called on the argument.
        if (value.Equals("sheet"))
            return ScreenEnum.Sheet;
        throw new NotImplementedException("Could not convert value to type ScreenEnum: '" + value + "'");
    }

    /// <summary>
    /// Lenient parse for the JSON reader: returns null instead of throwing, so the caller decides
    /// how to fail on an unknown screen.
    /// </summary>
    public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
    {
        if (value.Equals("sheet"))
            return ScreenEnum.Sheet;
        return null;
    }

    /// <summary>
    /// Inverse of ScreenEnumFromString; a cast value such as (ScreenEnum)0 is not a named member
    /// and throws.
    /// </summary>
    public static string ScreenEnumToJsonValue(ScreenEnum value)
    {
        if (value == ScreenEnum.Sheet)
            return "sheet";
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Screen
    /// </summary>
    [JsonPropertyName("screen")]
    public ScreenEnum Screen { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavTargetSheet" /> class.
    /// </summary>
    /// <param name="screen"></param>
    /// <param name="projectId"></param>
    /// <param name="sheetId"></param>
    [JsonConstructor]
    public NavTargetSheet(ScreenEnum screen, string projectId, string sheetId)
    {
        // No checks run here; null or empty ids are only caught by the converter's WriteProperties
        // or by Validate.
        Screen = screen;
        ProjectId = projectId;
        SheetId = sheetId;
    }

    /// <summary>
    /// Gets or Sets ProjectId
    /// </summary>
    [JsonPropertyName("projectId")]
    public string ProjectId { get; set; }

    /// <summary>
    /// Gets or Sets SheetId
    /// </summary>
    [JsonPropertyName("sheetId")]
    public string SheetId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class NavTargetSheet {\n");
        sb.Append("  Screen: ").Append(Screen).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  SheetId: ").Append(SheetId).Append("\n");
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
            // Only an empty string fails, since Length < 1 means length 0; a one-character id such
            // as "a" passes despite the message wording. Null is skipped here and left to the
            // converter.
            yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", [ "ProjectId" ]);
        }

        // SheetId (string) minLength
        if (SheetId != null && SheetId.Length < 1)
        {
            yield return new ValidationResult("Invalid value for SheetId, length must be greater than 1.", [ "SheetId" ]);
        }
    }
}
