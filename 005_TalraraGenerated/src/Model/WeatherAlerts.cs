using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// WeatherAlerts
/// </summary>
public class WeatherAlerts : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WeatherAlerts" /> class.
    /// </summary>
    [JsonConstructor]
    public WeatherAlerts(bool enabled, bool outlook, bool roleDefault, bool chosen, WeatherFeedState state, List<WeatherPlace> places, int unplacedProjects, SourceEnum source, DateTimeOffset? checkedAt = default)
    {
        // Places is stored as given, with no null check and no copy, so a caller's list is shared.
        Enabled = enabled;
        Outlook = outlook;
        RoleDefault = roleDefault;
        Chosen = chosen;
        State = state;
        Places = places;
        UnplacedProjects = unplacedProjects;
        Source = source;
        CheckedAt = checkedAt;
    }

    /// <summary>
    /// Gets or Sets State
    /// </summary>
    [JsonPropertyName("state")]
    public WeatherFeedState State { get; set; }

    /// <summary>
    /// Defines Source
    /// </summary>
    public enum SourceEnum
    {
        /// <summary>
        /// Enum MetNo for value: met.no
        /// </summary>
        MetNo = 1,
    }

    /// <summary>
    /// Returns a <see cref="SourceEnum" />
    /// </summary>
    public static SourceEnum SourceEnumFromString(string value)
    {
        // The match is exact and ordinal: casing or spacing variants of the text fail.
        if (value.Equals("met.no"))
            return SourceEnum.MetNo;

        // Any unknown source text throws; use the OrDefault variant to get null instead.
        throw new NotImplementedException($"Could not convert value to type SourceEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="SourceEnum" />
    /// </summary>
    public static SourceEnum? SourceEnumFromStringOrDefault(string value)
    {
        // This gives the same matching as above, but returns null instead of throwing. A null
        // value throws NullReferenceException in both.
        if (value.Equals("met.no"))
            return SourceEnum.MetNo;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="SourceEnum" /> to the json value
    /// </summary>
    public static string SourceEnumToJsonValue(SourceEnum value)
    {
        // If new members are added to SourceEnum, they must also be added here, or this conversion
        // throws.
        if (value == SourceEnum.MetNo)
            return "met.no";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Source
    /// </summary>
    [JsonPropertyName("source")]
    public SourceEnum Source { get; set; }

    /// <summary>
    /// Gets or Sets Enabled
    /// </summary>
    [JsonPropertyName("enabled")]
    public bool Enabled { get; set; }

    /// <summary>
    /// Gets or Sets Outlook
    /// </summary>
    [JsonPropertyName("outlook")]
    public bool Outlook { get; set; }

    /// <summary>
    /// Gets or Sets RoleDefault
    /// </summary>
    [JsonPropertyName("roleDefault")]
    public bool RoleDefault { get; set; }

    /// <summary>
    /// Gets or Sets Chosen
    /// </summary>
    [JsonPropertyName("chosen")]
    public bool Chosen { get; set; }

    /// <summary>
    /// Gets or Sets Places
    /// </summary>
    [JsonPropertyName("places")]
    public List<WeatherPlace> Places { get; set; }

    /// <summary>
    /// Gets or Sets UnplacedProjects
    /// </summary>
    [JsonPropertyName("unplacedProjects")]
    public int UnplacedProjects { get; set; }

    /// <summary>
    /// Gets or Sets CheckedAt
    /// </summary>
    [JsonPropertyName("checkedAt")]
    public DateTimeOffset? CheckedAt { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class WeatherAlerts {\n");
        sb.Append("  Enabled: ").Append(Enabled).Append("\n");
        sb.Append("  Outlook: ").Append(Outlook).Append("\n");
        sb.Append("  RoleDefault: ").Append(RoleDefault).Append("\n");
        sb.Append("  Chosen: ").Append(Chosen).Append("\n");
        sb.Append("  State: ").Append(State).Append("\n");
        // The list is appended through its ToString, which prints the type name, not the places.
        sb.Append("  Places: ").Append(Places).Append("\n");
        sb.Append("  UnplacedProjects: ").Append(UnplacedProjects).Append("\n");
        sb.Append("  Source: ").Append(Source).Append("\n");
        sb.Append("  CheckedAt: ").Append(CheckedAt).Append("\n");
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
        // Zero is allowed; only negative counts fail. No other field is checked.
        if (UnplacedProjects < (int)0)
        {
            yield return new ValidationResult("Invalid value for UnplacedProjects, must be a value greater than or equal to 0.", new[] { "UnplacedProjects" });
        }
    }
}
