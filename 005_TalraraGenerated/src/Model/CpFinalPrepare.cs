/*
 * Holds a prepare request whose only content is an optional list of handover items, together with
 * its JSON converter. The model keeps the list inside an Option so it can tell whether the list
 * was ever given, whether by the constructor or by the setter. The converter's Read builds that
 * Option from the JSON key, and WriteProperties writes the key only when the Option is set. A list
 * given as null is rejected in both directions.
 */
#pragma warning disable CS8618
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model;

/// <summary>
/// Prepare request. handoverItems is optional.
/// </summary>
public class CpFinalPrepare : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CpFinalPrepare" /> class.
    /// </summary>
    /// <param name="handoverItems">handoverItems.</param>
    [JsonConstructor]
    public CpFinalPrepare(Option<List<CpHandoverItem>?> handoverItems = default)
    {
        // Stores the Option as given. With the default argument it stays unset, so serializing the
        // object leaves handoverItems out.
        HandoverItemsOption = handoverItems;

    }

    /// <summary>
    /// Used to track the state of HandoverItems
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<List<CpHandoverItem>?> HandoverItemsOption { get; private set; }

    /// <summary>
    /// Gets or Sets HandoverItems
    /// </summary>
    [JsonPropertyName("handoverItems")]
    public List<CpHandoverItem>? HandoverItems { get { return this.HandoverItemsOption.Value; } set { this.HandoverItemsOption = new Option<List<CpHandoverItem>?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // The list is appended through its own ToString; a null list appends nothing after the
        // label.
        StringBuilder sb = new StringBuilder();
        sb.Append("class CpFinalPrepare {\n");
        sb.Append("  HandoverItems: ").Append(HandoverItems).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// No validation rules apply, so no ValidationResult is ever produced.
    /// </summary>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="CpFinalPrepare" />
/// </summary>
public class CpFinalPrepareJsonConverter : JsonConverter<CpFinalPrepare>
{
    /// <summary>
    /// Returns a CpFinalPrepare from the Json object.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override CpFinalPrepare Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token, used to find the matching end token and to read only keys
        // that sit directly inside this object.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<CpHandoverItem>?> handoverItems = default;

        while (utf8JsonReader.Read())
        {
            // Only an EndObject at the starting depth closes this object; the end tokens of nested
            // objects are deeper and do not stop the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only keys one level below the opening token are considered. Nested keys of an
            // unknown property sit deeper and are skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "handoverItems":
                        // Deserialize consumes the whole array and leaves the reader on its end
                        // token, so the loop continues after the list.
                        handoverItems = new Option<List<CpHandoverItem>?>(JsonSerializer.Deserialize<List<CpHandoverItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Other keys are ignored, so a payload with extra members still reads.
                    default:
                        break;
                }
            }
        }

        // A missing handoverItems key is accepted, but a key that is present with a null value is
        // not.
        if (handoverItems.IsSet && handoverItems.Value == null)
            throw new ArgumentNullException(nameof(handoverItems), "Property is not nullable for class CpFinalPrepare.");

        // Passing the Option keeps an absent list distinct from a given one in the built object.
        return new CpFinalPrepare(handoverItems);
    }

    /// <summary>
    /// Serializes a CpFinalPrepare.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpFinalPrepare"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, CpFinalPrepare cpFinalPrepare, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, cpFinalPrepare, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of CpFinalPrepare.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpFinalPrepare"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, CpFinalPrepare cpFinalPrepare, JsonSerializerOptions jsonSerializerOptions)
    {

        // Assigning null through the HandoverItems setter marks the Option as set, so that case
        // throws here instead of writing a null.
        if (cpFinalPrepare.HandoverItemsOption.IsSet && cpFinalPrepare.HandoverItems == null)
            throw new ArgumentNullException(nameof(cpFinalPrepare.HandoverItems), "Property is required for class CpFinalPrepare.");

        // When the Option is unset nothing is written, and Write then produces an empty object.
        if (cpFinalPrepare.HandoverItemsOption.IsSet)
        {
            writer.WritePropertyName("handoverItems");
            JsonSerializer.Serialize(writer, cpFinalPrepare.HandoverItems, jsonSerializerOptions);
        }
    }
}
