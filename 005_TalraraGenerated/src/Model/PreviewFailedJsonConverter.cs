/*
 * Converts PreviewFailed to and from JSON, reading a kind discriminator that must be the exact
 * string failed plus a failure property. Read walks the tokens of the current object and records
 * each property in an Option. It requires both properties to be present and non-null, then builds
 * the model through its constructor. Write emits the kind through PreviewFailed's enum-to-string
 * mapping and the failure through ImportFailureValueConverter.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

#nullable enable

/// <summary>
/// A Custom JSON converter for type <see cref="PreviewFailed"/>
/// </summary>
public class PreviewFailedJsonConverter : JsonConverter<PreviewFailed>
{

    /// <summary>
    /// The <see cref="JsonConverter"/> for type <see cref="PreviewFailed"/>
    /// </summary>
    public PreviewFailedJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="PreviewFailed"/>
    /// </summary>
    public override PreviewFailed Read(ref Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This is the depth of the opening token; top-level property names are one level deeper,
        // and the matching close returns to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<PreviewFailed.KindEnum?> kind = default;
        Option<ImportFailure?> failure = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values sit at greater depth and are skipped, so only this
            // object's own properties are matched.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves kind unset instead of set-to-null, so it later fails
                        // the presence check with an ArgumentException.
                        if (kindRawValue != null)
                        {
                            PreviewFailed.KindEnum? kindRawValueParsed = PreviewFailed.KindEnumFromStringOrDefault(kindRawValue);
                            // The lookup uses an exact, case-sensitive comparison, so any value
                            // other than failed, including Failed, is rejected as malformed JSON.
                            if (kindRawValueParsed == null)
                                throw new JsonException();
                            else
                                kind = new Option<PreviewFailed.KindEnum?>(kindRawValueParsed);
                        }
                        break;
                    case "failure":
                        // Deserialize consumes the whole failure value, leaving the reader on its
                        // last token, so the loop resumes with the next sibling property.
                        failure = new Option<ImportFailure?>(JsonSerializer.Deserialize<ImportFailure?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                }
            }
        }

        // Presence is checked for both properties before nullness, so a missing property is
        // reported before a null one.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class PreviewFailed.", nameof(kind));

        if (!failure.IsSet)
            throw new ArgumentException("Property is required for class PreviewFailed.", nameof(failure));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class PreviewFailed.");

        if (failure.IsSet && failure.Value == null)
            throw new ArgumentNullException(nameof(failure), "Property is not nullable for class PreviewFailed.");

        // Both Options have passed the checks above, so the nested Value accesses unwrap values
        // already known to be non-null.
        return new PreviewFailed(kind.Value!.Value!, failure.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PreviewFailed"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, PreviewFailed previewFailed, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, previewFailed, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PreviewFailed"/>
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, PreviewFailed previewFailed, JsonSerializerOptions jsonSerializerOptions)
    {

        // Kind is turned back into its JSON string form, so only the failed value is ever written.
        string? kindRawValue = PreviewFailed.KindEnumToJsonValue(previewFailed.Kind);
        writer.WriteString("kind", kindRawValue);
        // The failure is written as a plain string from ImportFailureValueConverter, while Read
        // passes the failure token to the serializer options.
        string? failureRawValue = ImportFailureValueConverter.ToJsonValue(previewFailed.Failure);
        writer.WriteString("failure", failureRawValue);
    }
}
