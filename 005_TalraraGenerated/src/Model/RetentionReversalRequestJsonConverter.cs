/*
 * Reads and writes the reversal request body, whose only field is a date. Read scans the top level
 * of the object it starts on for "date", then requires it to be present and non-null. Write wraps
 * WriteProperties in braces, and WriteProperties writes the date in DateFormat with invariant
 * culture.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RetentionReversalRequest" />
/// </summary>
public class RetentionReversalRequestJsonConverter : JsonConverter<RetentionReversalRequest>
{
    /// <summary>
    /// The format to use to serialize Date
    /// </summary>
    public string DateFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// Returns a <see cref="RetentionReversalRequest" /> from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override RetentionReversalRequest Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // This depth decides both where the scan stops and which names count as fields of this
        // object.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted; any other token fails with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // The Option stays unset unless a top-level "date" name is met.
        Option<DateOnly?> date = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values sit two or more levels down and fall through, so only a
            // top-level "date" is taken.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "date":
                        // The options' DateOnly handling parses the value; DateFormat has no part
                        // in reading.
                        date = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Other properties are ignored, and the loop reads through their tokens.
                    default:
                        break;
                }
            }
        }

        // Absence throws ArgumentException first; an explicit null then throws
        // ArgumentNullException.
        if (!date.IsSet)
            throw new ArgumentException("Property is required for class RetentionReversalRequest.", nameof(date));

        if (date.IsSet && date.Value == null)
            throw new ArgumentNullException(nameof(date), "Property is not nullable for class RetentionReversalRequest.");

        // The date is known to be present and non-null here, so unwrapping it is safe.
        return new RetentionReversalRequest(
            date.Value!.Value
        );
    }

    /// <summary>
    /// Serializes a <see cref="RetentionReversalRequest" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="retentionReversalRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        RetentionReversalRequest retentionReversalRequest,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties adds only the date pair, so the braces come from this wrapper.
        WriteProperties(writer, retentionReversalRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="RetentionReversalRequest" />'s properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="retentionReversalRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        RetentionReversalRequest retentionReversalRequest,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The quoted hyphens give a year-month-day string whatever the current culture's
        // separators.
        writer.WriteString("date", retentionReversalRequest.Date.ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture));
    }
}
