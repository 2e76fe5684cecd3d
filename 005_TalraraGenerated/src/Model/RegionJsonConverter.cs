/*
 * Converts Region to and from JSON, where both key and label are required strings that may not be
 * null. Read gathers each top-level property of one object into an Option. It then checks every
 * presence rule before any nullability rule and builds the Region. Write puts the two strings
 * inside an object through WriteProperties.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="Region" />
/// </summary>
public class RegionJsonConverter : JsonConverter<Region>
{
    /// <summary>
    /// Returns a new instance of <see cref="Region">.
    /// </summary>
    public RegionJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="Region" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    public override Region Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The loop ends at the closing token at this depth, and only names one level below it are
        // taken as Region properties.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Read must be called with the reader on the value's opening token; otherwise
        // JsonException is thrown.
        if (utf8JsonReader.TokenType is not JsonTokenType.StartObject and not JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> key = default;
        Option<string?> label = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The extra Read steps from the name onto its value. Unknown names are ignored, and a
            // repeated key or label keeps the last value seen.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "key":
                        // GetString gives null for a JSON null, which is kept as a set Option so
                        // the checks below can report it as null rather than missing. A number or
                        // other non-string token makes GetString throw.
                        key = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "label":
                        label = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Because all presence checks come first, {"key": null} with no label fails on label's
        // missing check rather than on key's null.
        if (key.IsSet == false)
            throw new ArgumentException("Property is required for class Region.", nameof(key));

        if (label.IsSet == false)
            throw new ArgumentException("Property is required for class Region.", nameof(label));

        if (key.IsSet && key.Value == null)
            throw new ArgumentNullException(nameof(key), "Property is not nullable for class Region.");

        if (label.IsSet && label.Value == null)
            throw new ArgumentNullException(nameof(label), "Property is not nullable for class Region.");

        // Both values were checked non-null above, so the ! operators cannot hide a null here.
        return new Region(key.Value!, label.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="Region" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="region"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, Region region, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, region, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="Region" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="region"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, Region region, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both nulls are checked before the first property is written, so a failure leaves neither
        // key nor label in the output.
        if (region.Key == null)
            throw new ArgumentNullException(nameof(region.Key), "Property is required for class Region.");

        if (region.Label == null)
            throw new ArgumentNullException(nameof(region.Label), "Property is required for class Region.");

        writer.WriteString("key", region.Key);
        writer.WriteString("label", region.Label);
    }
}
