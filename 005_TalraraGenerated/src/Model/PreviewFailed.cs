using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

#nullable enable

/// <summary>
/// Failure outcome of an import preview: the kind is always "failed" and Failure holds the reason.
/// </summary>
public class PreviewFailed
    : IValidatableObject
{
    /// <summary>
    /// Defines Kind
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum Failed for value: failed
        /// </summary>
        Failed = 1,
    }

    /// <summary>
    /// Converts the <see cref="string"/> to an enum value
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // Comparison is ordinal and case-sensitive, so "Failed" does not match.
        if (value.Equals("failed"))
            return KindEnum.Failed;

        throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }
        
    /// <summary>
    /// Converts the <see cref="string"/> to an enum value or null if the conversion is not successful
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        if (value.Equals("failed"))
            return KindEnum.Failed;

        // Lets the converter turn an unknown kind into a JsonException instead of the
        // NotImplementedException thrown above.
        return null;
    }

    /// <summary>
    /// Converts the enum value to the string value, for serialization.
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        if (value == KindEnum.Failed)
            return "failed";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }


    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    /// <summary>
    /// Gets or Sets Failure
    /// </summary>
    [JsonPropertyName("failure")]
    public ImportFailure Failure { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class PreviewFailed {\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Failure: ").Append(Failure).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    #pragma warning disable CS8618 // Required field not set
    /// <summary>
    /// For Json Deserialization
    /// </summary>
    [JsonConstructor]
    public PreviewFailed(KindEnum kind, ImportFailure failure)
    {
        Kind = kind;
        Failure = failure;
    }
    #pragma warning restore CS8618 // Required field not set
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // No extra validation rules; always yields nothing.
        yield break;
    }
}
