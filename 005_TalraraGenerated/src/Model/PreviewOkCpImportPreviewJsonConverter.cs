/*
 * Converts PreviewOkCpImportPreview to and from JSON. The object carries a kind discriminator that
 * must be the exact string ok and a nested value object holding a CpImportPreview. Read walks only
 * this object's top-level properties and keeps each one in an Option. Both properties must be
 * present and non-null before the constructor is called. Write validates the nested value first,
 * then writes the kind string and serializes the value through the caller's options.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

#nullable enable

/// <summary>
/// A Custom JSON converter for type <see cref="PreviewOkCpImportPreview"/>
/// </summary>
public class PreviewOkCpImportPreviewJsonConverter : JsonConverter<PreviewOkCpImportPreview>
{

    /// <summary>
    /// The <see cref="JsonConverter"/> for type <see cref="PreviewOkCpImportPreview"/>
    /// </summary>
    public PreviewOkCpImportPreviewJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="PreviewOkCpImportPreview"/>
    /// </summary>
    public override PreviewOkCpImportPreview Read(ref Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The opening token's depth marks this object's boundary: its own property names are one
        // level deeper, and its closing token returns to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<PreviewOkCpImportPreview.KindEnum?> kind = default;
        Option<CpImportPreview?> value = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test keeps property names inside the nested value object from being taken
            // as this object's kind or value.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        // GetString throws if kind is not a string; a JSON null leaves kind unset,
                        // so it later fails the presence check rather than the null check.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            PreviewOkCpImportPreview.KindEnum? kindRawValueParsed = PreviewOkCpImportPreview.KindEnumFromStringOrDefault(kindRawValue);
                            // Only the exact, case-sensitive string ok maps to an enum value;
                            // anything else is treated as malformed JSON.
                            if (kindRawValueParsed == null)
                                throw new JsonException();
                            else
                                kind = new Option<PreviewOkCpImportPreview.KindEnum?>(kindRawValueParsed);
                        }
                        break;
                    case "value":
                        // The nested object is read through the serializer options, so
                        // CpImportPreview uses whatever converter those options supply. The reader
                        // ends on the nested object's closing token, deeper than this one, so the
                        // loop does not break there.
                        value = new Option<CpImportPreview?>(JsonSerializer.Deserialize<CpImportPreview?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                }
            }
        }

        // Missing properties throw an ArgumentException, and both are checked before either is
        // checked for null.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class PreviewOkCpImportPreview.", nameof(kind));

        if (!value.IsSet)
            throw new ArgumentException("Property is required for class PreviewOkCpImportPreview.", nameof(value));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class PreviewOkCpImportPreview.");

        if (value.IsSet && value.Value == null)
            throw new ArgumentNullException(nameof(value), "Property is not nullable for class PreviewOkCpImportPreview.");

        // The enum is unwrapped from both its Option and its nullable wrapper, which is only safe
        // because of the checks above.
        return new PreviewOkCpImportPreview(kind.Value!.Value!, value.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PreviewOkCpImportPreview"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, PreviewOkCpImportPreview previewOkCpImportPreview, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, previewOkCpImportPreview, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PreviewOkCpImportPreview"/>
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, PreviewOkCpImportPreview previewOkCpImportPreview, JsonSerializerOptions jsonSerializerOptions)
    {
        // The nested value is checked before anything is written, so a null value throws with only
        // the opening brace already in the writer.
        if (previewOkCpImportPreview.Value == null)
            throw new ArgumentNullException(nameof(previewOkCpImportPreview.Value), "Property is required for class PreviewOkCpImportPreview.");

        string? kindRawValue = PreviewOkCpImportPreview.KindEnumToJsonValue(previewOkCpImportPreview.Kind);
        writer.WriteString("kind", kindRawValue);
        // The name is written separately so that the nested object can be serialized straight
        // after it with the same options used when reading.
        writer.WritePropertyName("value");
        JsonSerializer.Serialize(writer, previewOkCpImportPreview.Value, jsonSerializerOptions);
    }
}
