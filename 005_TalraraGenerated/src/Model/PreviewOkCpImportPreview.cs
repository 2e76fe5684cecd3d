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
/// Success outcome of an import preview whose payload is a CpImportPreview; the kind is always
/// "ok".
/// </summary>
public class PreviewOkCpImportPreview
    : IValidatableObject
{
    /// <summary>
    /// Defines Kind
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum Ok for value: ok
        /// </summary>
        Ok = 1,
    }

    /// <summary>
    /// Converts the <see cref="string"/> to an enum value
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // Case-sensitive ordinal match; only the exact string "ok" converts.
        if (value.Equals("ok"))
            return KindEnum.Ok;

        throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }
        
    /// <summary>
    /// Converts the <see cref="string"/> to an enum value or null if the conversion is not successful
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        if (value.Equals("ok"))
            return KindEnum.Ok;

        // Returns null so the caller decides how to reject an unknown kind.
        return null;
    }

    /// <summary>
    /// Converts the enum value to the string value, for serialization.
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        if (value == KindEnum.Ok)
            return "ok";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }


    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    /// <summary>
    /// Gets or Sets Value
    /// </summary>
    [JsonPropertyName("value")]
    public CpImportPreview Value { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class PreviewOkCpImportPreview {\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Value: ").Append(Value).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    #pragma warning disable CS8618 // Required field not set
    /// <summary>
    /// For Json Deserialization
    /// </summary>
    [JsonConstructor]
    public PreviewOkCpImportPreview(KindEnum kind, CpImportPreview value)
    {
        Kind = kind;
        Value = value;
    }
    #pragma warning restore CS8618 // Required field not set
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // No extra validation rules; always yields nothing.
        yield break;
    }
}
