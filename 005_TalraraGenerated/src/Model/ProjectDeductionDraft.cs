/*
 * Holds one deduction draft (a label, a basis, a value and an optional id) and converts it to and
 * from JSON by hand. The id lives inside an Option so that an id never given can be told apart
 * from one that was. Read passes its parsed id Option straight into the constructor, and
 * WriteProperties emits "id" only when that Option is set. Read rejects a payload that lacks
 * label, basis or value, and rejects a JSON null for any of the four; WriteProperties makes the
 * matching null checks before it writes anything.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// ProjectDeductionDraft
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Methods of generated models are not meaningful")]
public class ProjectDeductionDraft
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectDeductionDraft" /> class.
    /// </summary>
    [JsonConstructor]
    public ProjectDeductionDraft(string label, DeductionBasis basis, string value, Option<string> id = default)
    {
        Label = label;
        Basis = basis;
        Value = value;
        // The id Option is stored as given, so a default Option leaves IdOption unset and the id
        // is left out when the draft is written.
        IdOption = id;
    }

    /// <summary>
    /// Gets or Sets Basis
    /// </summary>
    [JsonPropertyName("basis")]
    public DeductionBasis Basis { get; set; }


    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string> IdOption { get; private set; }
    /// <summary>
    /// Returns false as Id should not be serialized given that it's read-only.
    /// </summary>
    /// <returns>false (boolean)</returns>
    public bool ShouldSerializeId()
    {
        return false;
    }
    [JsonPropertyName("id")]
    public string Id { get { return this.IdOption.Value; } set { this.IdOption = new(value); } }

    /// <summary>
    /// Gets or Sets Label
    /// </summary>
    [JsonPropertyName("label")]
    public string Label { get; set; }

    /// <summary>
    /// Gets or Sets Value
    /// </summary>
    [JsonPropertyName("value")]
    public string Value { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class ProjectDeductionDraft {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  Label: ").Append(Label).Append("\n");
        sb.Append("  Basis: ").Append(Basis).Append("\n");
        sb.Append("  Value: ").Append(Value).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }
}

/// <summary>
/// A Json converter for type <see cref="ProjectDeductionDraft" />
/// </summary>
public class ProjectDeductionDraftJsonConverter : JsonConverter<ProjectDeductionDraft>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectDeductionDraft" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    /// <returns></returns>
    public override ProjectDeductionDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth anchors the loop: the matching end token appears at this same depth,
        // and the draft's own property names sit exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already sit on the opening token; any other token, such as a bare string
        // or null, fails with JsonException before anything is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every field starts as an unset Option so the checks after the loop can tell a missing
        // property from one given as JSON null.
        Option<string> label = default;
        Option<DeductionBasis?> basis = default;
        Option<string> value = default;
        Option<string?> id = default;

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

            // Names at deeper levels belong to nested values, such as an object under an unknown
            // key, so the depth test keeps them from overwriting top-level fields. Example: with
            // starting depth 0, a top-level name sits at depth 1, and 0 == 1 - 1 holds.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "label":
                        // GetString returns null for a JSON null, which the checks below reject,
                        // and throws InvalidOperationException for a number, boolean or nested
                        // container.
                        label = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "basis":
                        // The basis goes through the serializer with the caller's options, so its
                        // mapping from text to enum depends on whatever converter those options
                        // supply for DeductionBasis.
                        basis = new Option<DeductionBasis?>(JsonSerializer.Deserialize<DeductionBasis?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "value":
                        value = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "id":
                        id = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for all required fields before any null check, so a payload missing
        // label raises ArgumentException even if another field is null.
        if (!label.IsSet)
            throw new ArgumentException("Property is required for class ProjectDeductionDraft.", nameof(label));

        if (!basis.IsSet)
            throw new ArgumentException("Property is required for class ProjectDeductionDraft.", nameof(basis));

        if (!value.IsSet)
            throw new ArgumentException("Property is required for class ProjectDeductionDraft.", nameof(value));

        if (label.IsSet && label.Value == null)
            throw new ArgumentNullException(nameof(label), "Property is not nullable for class ProjectDeductionDraft.");

        if (basis.IsSet && basis.Value == null)
            throw new ArgumentNullException(nameof(basis), "Property is not nullable for class ProjectDeductionDraft.");

        if (value.IsSet && value.Value == null)
            throw new ArgumentNullException(nameof(value), "Property is not nullable for class ProjectDeductionDraft.");

        // The id may be absent, but if it appears it must be a string: {"id":null} throws here
        // rather than yielding a draft whose id is set but null.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class ProjectDeductionDraft.");

        // basis.Value!.Value! unwraps first the Option and then the nullable enum; the id Option
        // is passed through whole so its IsSet state carries into IdOption.
        return new ProjectDeductionDraft(label.Value!, basis.Value!.Value!, value.Value!, id);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectDeductionDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectDeductionDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ProjectDeductionDraft projectDeductionDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // Write supplies the enclosing braces and WriteProperties writes only the name/value
        // pairs, so a direct caller of WriteProperties must already have an object open.
        WriteProperties(writer, projectDeductionDraft, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectDeductionDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectDeductionDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, ProjectDeductionDraft projectDeductionDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        // The null checks run before the first WriteString, so a failing draft writes none of its
        // properties.
        if (projectDeductionDraft.Label == null)
            throw new ArgumentNullException(nameof(projectDeductionDraft.Label), "Property is required for class ProjectDeductionDraft.");

        if (projectDeductionDraft.Value == null)
            throw new ArgumentNullException(nameof(projectDeductionDraft.Value), "Property is required for class ProjectDeductionDraft.");

        if (projectDeductionDraft.IdOption.IsSet && projectDeductionDraft.Id == null)
            throw new ArgumentNullException(nameof(projectDeductionDraft.Id), "Property is required for class ProjectDeductionDraft.");

        writer.WriteString("label", projectDeductionDraft.Label);

        // The basis is turned into its wire string by DeductionBasisValueConverter, not by the
        // serializer options.
        var basisRawValue = DeductionBasisValueConverter.ToJsonValue(projectDeductionDraft.Basis);
        writer.WriteString("basis", basisRawValue);
        writer.WriteString("value", projectDeductionDraft.Value);
        // An unset id is left out entirely rather than written as null.
        if (projectDeductionDraft.IdOption.IsSet)
            writer.WriteString("id", projectDeductionDraft.Id);
    }
}
