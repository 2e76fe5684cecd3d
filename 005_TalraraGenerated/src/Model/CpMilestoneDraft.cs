/*
 * Holds a milestone draft with a required label and weight and an id that may be left out, and
 * converts it to and from JSON. The id lives in IdOption, so an instance remembers whether an id
 * was given at all. Read passes the parsed Option straight to the constructor, and WriteProperties
 * writes "id" only when that Option is set, so a draft read without an id is written back without
 * one. Validate checks label length and the decimal shape of weight, and the converter does not
 * call it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
	
namespace Talrara.Generated.Model;

    /// <summary>
    /// CpMilestoneDraft
    /// </summary>
    public class CpMilestoneDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpMilestoneDraft" /> class.
        /// </summary>
        /// <param name="label">label (required)</param>
        /// <param name="weight">weight (required)</param>
        /// <param name="id">id.</param>
        [JsonConstructor]
        public CpMilestoneDraft(string label, string weight, Option<string?> id = default)
        {
            Label = label;
            Weight = weight;
            // The Option is kept as passed, and the default leaves Id unset; assigning the Id
            // property later always marks it set, even when the value is null.
            IdOption = id;
        }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Weight
        /// </summary>
        [JsonPropertyName("weight")]
        public string Weight { get; set; }

        /// <summary>
        /// Used to track the state of Id
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IdOption { get; private set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get { return this.IdOption.Value; } set { this.IdOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpMilestoneDraft {\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Weight: ").Append(Weight).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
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
            // Label must have at most 120 characters and must not be empty. For example, a
            // 121-character label gets the first result and an empty label gets the second. A null
            // label gets neither.
            if (Label != null)
            {
                if (Label.Length > 120)
                {
                    yield return new ValidationResult("Invalid value for Label, length must be less than 120.", new [] { "Label" });
                }

                // Only the empty string reaches this branch, since any non-empty label has length
                // of at least 1.
                if (Label.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for Label, length must be greater than 1.", new [] { "Label" });
                }
            }

            // This is the same decimal pattern as CpMilestone.Weight: "4" and "-2.50" pass, "2."
            // and ".5" fail, and null is skipped.
            if (Weight != null)
            {
                Regex RegexWeight = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!RegexWeight.Match(Weight).Success)
                {
                    yield return new ValidationResult("Invalid value for Weight, must match a pattern of " + RegexWeight, new [] { "Weight" });
                }
            }
        }
    }

/// <summary>
/// A Json converter for type <see cref="CpMilestoneDraft" />
/// </summary>
public class CpMilestoneDraftJsonConverter : JsonConverter<CpMilestoneDraft>
{
    /// <summary>
    /// Returns a CpMilestoneDraft from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override CpMilestoneDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This uses the same depth-based scan as CpMilestoneJsonConverter.Read, over three
        // properties instead of five.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> label = default;
        Option<string?> weight = default;
        // id starts unset and stays unset if the JSON has no "id", which later leaves the draft's
        // IdOption unset.
        Option<string?> id = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start token are taken; names inside nested values are
            // ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "label":
                        label = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "weight":
                        weight = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "id":
                        // An explicit JSON null for id still marks the Option as set, so the check
                        // below rejects it instead of treating it as absent.
                        id = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Only label and weight are required; there is no presence check for id.
        if (!label.IsSet)
            throw new ArgumentException("Property is required for class CpMilestoneDraft.", nameof(label));

        if (!weight.IsSet)
            throw new ArgumentException("Property is required for class CpMilestoneDraft.", nameof(weight));

        if (label.IsSet && label.Value == null)
            throw new ArgumentNullException(nameof(label), "Property is not nullable for class CpMilestoneDraft.");

        if (weight.IsSet && weight.Value == null)
            throw new ArgumentNullException(nameof(weight), "Property is not nullable for class CpMilestoneDraft.");

        // id may be missing, but when it is present it must not be null.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class CpMilestoneDraft.");

        // The whole Option is passed rather than its value, so whether an id was present carries
        // over into IdOption.
        return new CpMilestoneDraft(label.Value!, weight.Value!, id);
    }

    /// <summary>
    /// Serializes a CpMilestoneDraft
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpMilestoneDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, CpMilestoneDraft cpMilestoneDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        // This method adds only the braces; the field checks and output are in WriteProperties.
        WriteProperties(writer, cpMilestoneDraft, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a CpMilestoneDraft
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpMilestoneDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, CpMilestoneDraft cpMilestoneDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        if (cpMilestoneDraft.Label == null)
            throw new ArgumentNullException(nameof(cpMilestoneDraft.Label), "Property is required for class CpMilestoneDraft.");

        if (cpMilestoneDraft.Weight == null)
            throw new ArgumentNullException(nameof(cpMilestoneDraft.Weight), "Property is required for class CpMilestoneDraft.");

        // A set IdOption holding null, as left by assigning null to Id, is refused rather than
        // written as JSON null.
        if (cpMilestoneDraft.IdOption.IsSet && cpMilestoneDraft.Id == null)
            throw new ArgumentNullException(nameof(cpMilestoneDraft.Id), "Property is required for class CpMilestoneDraft.");

        writer.WriteString("label", cpMilestoneDraft.Label);
        writer.WriteString("weight", cpMilestoneDraft.Weight);
        // An unset id is left out of the output entirely rather than written as null.
        if (cpMilestoneDraft.IdOption.IsSet)
            writer.WriteString("id", cpMilestoneDraft.Id);
    }
}
