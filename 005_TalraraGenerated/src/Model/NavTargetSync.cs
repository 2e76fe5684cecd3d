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
/// Navigation target for the sync screen; it carries no ids, only the Screen discriminator, which
/// can only be Sync.
/// </summary>
public class NavTargetSync : IValidatableObject
{

    public enum ScreenEnum
    {
        /// <summary>
        /// Enum Sync for value: sync
        /// </summary>
        Sync = 1,
    }

    /// <summary>
    /// Strict parse with ordinal, case-sensitive matching; any other text throws, and null throws
    /// NullReferenceException.
    /// </summary>
    public static ScreenEnum ScreenEnumFromString(string value)
    {
        if (value.Equals("sync"))
            return ScreenEnum.Sync;
        throw new NotImplementedException("Could not convert value to type ScreenEnum: '" + value + "'");
    }

    /// <summary>
    /// Lenient parse returning null for unknown text; the JSON reader relies on this to raise
    /// JsonException itself.
    /// </summary>
    public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
    {
        if (value.Equals("sync"))
            return ScreenEnum.Sync;
        return null;
    }

    /// <summary>
    /// Only Sync maps to text; an out-of-range cast value throws.
    /// </summary>
    public static string ScreenEnumToJsonValue(ScreenEnum value)
    {
        if (value == ScreenEnum.Sync)
            return "sync";
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Screen
    /// </summary>
    [JsonPropertyName("screen")]
    public ScreenEnum Screen { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavTargetSync" /> class.
    /// </summary>
    /// <param name="screen"></param>
    [JsonConstructor]
    public NavTargetSync(ScreenEnum screen)
    {
        Screen = screen;
    }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class NavTargetSync {\n");
        sb.Append("  Screen: ").Append(Screen).Append("\n");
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
        // Nothing to check because the only member is a single-value enum.
        yield break;
    }
}
