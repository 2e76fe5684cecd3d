/*
 * Converts SectorDraft to and from a JSON object with one required string "name". Read walks the
 * tokens of the starting container, takes the value of a top-level "name" and throws if it is
 * missing or null. Write wraps WriteProperties in braces; WriteProperties checks for null and
 * writes the single pair.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="SectorDraft" />
/// </summary>
public class SectorDraftJsonConverter : JsonConverter<SectorDraft>
{
    /// <summary>
    /// Deserializes json to <see cref="SectorDraft" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override SectorDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The matching end token is found at this depth, and direct property names are one level
        // deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> name = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only direct properties match; names inside the nested values of other properties are
            // deeper and skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                // A JSON null value gives null here and is rejected below, while a non-string
                // token such as a number makes GetString throw.
                if (propertyName == "name")
                    name = new Option<string?>(utf8JsonReader.GetString()!);
            }
        }

        // Only presence and null are checked; the length limits of 1 to 60 in SectorDraft's
        // Validate are not applied by this converter.
        if (!name.IsSet)
            throw new ArgumentException("Property is required for class SectorDraft.", nameof(name));

        if (name.IsSet && name.Value == null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class SectorDraft.");

        return new SectorDraft(name.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="SectorDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sectorDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, SectorDraft sectorDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        WriteProperties(writer, sectorDraft, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="SectorDraft"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sectorDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, SectorDraft sectorDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        // Rejecting null first means the output always carries "name" as a JSON string.
        if (sectorDraft.Name == null)
            throw new ArgumentNullException(nameof(sectorDraft.Name), "Property is required for class SectorDraft.");

        writer.WriteString("name", sectorDraft.Name);
    }
}
