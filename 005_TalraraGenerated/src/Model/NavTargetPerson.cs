using System;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// NavTargetPerson
/// </summary>

public class NavTargetPerson : IValidatableObject
{
    /// <summary>
    /// Defines Screen
    /// </summary>
    public enum ScreenEnum
    {
        /// <summary>
        /// Enum Person for value: person
        /// </summary>
        Person = 1
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum ScreenEnumFromString(string value)
    {
        // Ordinal, case-sensitive: only the exact string "person" converts; anything else throws.
        if (value.Equals("person"))
            return ScreenEnum.Person;

        throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
    {
        // Same match as ScreenEnumFromString, but returns null instead of throwing so the caller
        // chooses the error.
        if (value.Equals("person"))
            return ScreenEnum.Person;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="ScreenEnum"/> to the json value
    /// </summary>
    public static string ScreenEnumToJsonValue(ScreenEnum value)
    {
        // An out-of-range enum value, such as (ScreenEnum)0, throws here.
        if (value == ScreenEnum.Person)
            return "person";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavTargetPerson" /> class.
    /// </summary>
    /// <param name="screen">screen (required).</param>
    /// <param name="personId">personId (required).</param>
    [JsonConstructor]
    public NavTargetPerson(ScreenEnum screen, string personId)
    {
        // Stores the value as given; an empty PersonId is reported only by Validate, and a null
        // one only when it is written.
        Screen = screen;
        PersonId = personId;
    }

    /// <summary>
    /// Gets or Sets Screen
    /// </summary>
    [JsonPropertyName("screen")]
    public ScreenEnum Screen { get; set; }

    /// <summary>
    /// Gets or Sets PersonId
    /// </summary>
    [JsonPropertyName("personId")]
    public string PersonId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class NavTargetPerson {\n");
        sb.Append("  Screen: ").Append(Screen).Append("\n");
        sb.Append("  PersonId: ").Append(PersonId).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // to validate PersonId (string) minLength
        if (PersonId != null && PersonId.Length < 1)
            yield return new ValidationResult("Invalid value for PersonId, length must be greater than 1.", new [] { "PersonId" });
    }
}
