/*
 * Reads and writes the release request body, made of a kind and a date. Read collects both fields
 * into Options while walking one object, then requires both to be present and non-null before
 * building the request. Write wraps WriteProperties in object braces, and WriteProperties emits
 * the kind's wire string and the date in DateFormat.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RetentionReleaseRequest" />
/// </summary>
public class RetentionReleaseRequestJsonConverter : JsonConverter<RetentionReleaseRequest>
{
    /// <summary>
    /// The format to use to serialize Date
    /// </summary>
    public string DateFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// Returns a <see cref="RetentionReleaseRequest" /> from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override RetentionReleaseRequest Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The loop ends at the closing token on this depth and accepts property names only from
        // the depth just below it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // A start such as a string or number fails at once with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<RetentionReleaseKind?> kind = default;
        Option<DateOnly?> date = default;

        // For an object opened at depth 0, "kind" and "date" are read at depth 1; a "date" nested
        // inside some other value sits deeper and is ignored.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps onto the value so the serializer call starts on it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        // A JSON null becomes a null value here rather than a reader error, so the
                        // check below can name the field.
                        kind = new Option<RetentionReleaseKind?>(JsonSerializer.Deserialize<RetentionReleaseKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "date":
                        // Parsing the date is left to the options; DateFormat is used only when
                        // writing.
                        date = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing field gives ArgumentException and a present null gives ArgumentNullException,
        // with the missing check running first.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class RetentionReleaseRequest.", nameof(kind));

        if (!date.IsSet)
            throw new ArgumentException("Property is required for class RetentionReleaseRequest.", nameof(date));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class RetentionReleaseRequest.");

        if (date.IsSet && date.Value == null)
            throw new ArgumentNullException(nameof(date), "Property is not nullable for class RetentionReleaseRequest.");

        // Both values are known to be present and non-null by now, so the unwraps cannot fail.
        return new RetentionReleaseRequest(
            kind.Value!.Value,
            date.Value!.Value
        );
    }

    /// <summary>
    /// Serializes a <see cref="RetentionReleaseRequest" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="retentionReleaseRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        RetentionReleaseRequest retentionReleaseRequest,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Braces are written here because WriteProperties writes only the two pairs.
        writer.WriteStartObject();

        WriteProperties(writer, retentionReleaseRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="RetentionReleaseRequest" />'s properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="retentionReleaseRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        RetentionReleaseRequest retentionReleaseRequest,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Throws NotImplementedException for an enum value with no wire string, before the kind
        // property is written.
        string? kindRawValue = RetentionReleaseKindValueConverter.ToJsonValue(retentionReleaseRequest.Kind);
        writer.WriteString("kind", kindRawValue);

        // Invariant culture with quoted hyphens keeps the output as year, month and day digits
        // whatever the current culture.
        writer.WriteString("date", retentionReleaseRequest.Date.ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture));
    }
}
