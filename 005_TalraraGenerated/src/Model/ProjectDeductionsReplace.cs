/*
 * Wraps a list of deduction drafts in a single "deductions" property and converts it to and from
 * JSON. Read requires that property and rejects a JSON null for it, leaving each element to
 * whatever converter the serializer options supply for ProjectDeductionDraft; Write hands the list
 * back to the serializer the same way. An empty array passes in both directions, and validation
 * adds no further rules.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// ProjectDeductionsReplace
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Methods of generated models are not meaningful")]
public class ProjectDeductionsReplace : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectDeductionsReplace" /> class.
    /// </summary>
    [JsonConstructor]
    public ProjectDeductionsReplace(List<ProjectDeductionDraft> deductions)
    {
        // The list reference is stored as is, so changes made later through the caller's reference
        // show up in this object.
        Deductions = deductions;
    }

    /// <summary>
    /// Gets or Sets Deductions
    /// </summary>
    [JsonPropertyName("deductions")]
    public List<ProjectDeductionDraft> Deductions { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class ProjectDeductionsReplace {\n");
        // Appending the list uses List's own ToString, which prints its type name rather than the
        // drafts it holds.
        sb.Append("  Deductions: ").Append(Deductions).Append("\n");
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
        // No rules are checked, so validation reports nothing, even for a null or empty list.
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="ProjectDeductionsReplace" />
/// </summary>
public class ProjectDeductionsReplaceJsonConverter : JsonConverter<ProjectDeductionsReplace>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectDeductionsReplace" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    /// <returns></returns>
    public override ProjectDeductionsReplace Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, including a JSON null for the whole body,
        // fails with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<ProjectDeductionDraft>> deductions = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
            {
                break;
            }

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
            {
                break;
            }

            // Only top-level names match this test; the serializer call below consumes the whole
            // deductions array, so the loop never sees the drafts' inner tokens.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "deductions":
                        // The trailing ! only silences the compiler: a JSON null still yields a
                        // null list, which the check below turns into ArgumentNullException.
                        deductions = new Option<List<ProjectDeductionDraft>>(JsonSerializer.Deserialize<List<ProjectDeductionDraft>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Example: {} or {"items":[]} leaves deductions unset and throws ArgumentException;
        // {"deductions":[]} passes and yields an empty list.
        if (!deductions.IsSet)
            throw new ArgumentException("Property is required for class ProjectDeductionsReplace.", nameof(deductions));

        if (deductions.IsSet && deductions.Value == null)
            throw new ArgumentNullException(nameof(deductions), "Property is not nullable for class ProjectDeductionsReplace.");

        return new ProjectDeductionsReplace(deductions.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectDeductionsReplace" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectDeductionsReplace"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ProjectDeductionsReplace projectDeductionsReplace, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // Write opens and closes the object; WriteProperties emits only the pair, so a direct
        // caller must have an object open.
        WriteProperties(writer, projectDeductionsReplace, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectDeductionsReplace" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectDeductionsReplace"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, ProjectDeductionsReplace projectDeductionsReplace, JsonSerializerOptions jsonSerializerOptions)
    {
        // A null list throws before the property name is written, so the writer never holds a name
        // without a value.
        if (projectDeductionsReplace.Deductions == null)
            throw new ArgumentNullException(nameof(projectDeductionsReplace.Deductions), "Property is required for class ProjectDeductionsReplace.");

        writer.WritePropertyName("deductions");
        // Each draft is written through the serializer with the caller's options, so its shape
        // depends on the converter those options supply for ProjectDeductionDraft.
        JsonSerializer.Serialize(writer, projectDeductionsReplace.Deductions, jsonSerializerOptions);
    }
}
