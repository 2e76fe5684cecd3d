/*
 * Reads and writes WriteOkWorkflow as a JSON object with a "kind" string and a nested Workflow
 * under "value". Read walks the direct members of the object it is positioned on and records each
 * recognised one in an Option. After the closing token it requires both to be present and non-null
 * before calling the JsonConstructor. Write wraps WriteProperties in an object, and
 * WriteProperties emits "kind" and then serializes "value" with the caller's options.
 */
using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="WriteOkWorkflow" />
/// </summary>
public class WriteOkWorkflowJsonConverter : JsonConverter<WriteOkWorkflow>
{
    /// <summary>
    /// A Json reader.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="JsonException"></exception>
    /// <returns></returns>
    public override WriteOkWorkflow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Saved so the loop can tell its own members (depth plus one) and its closing token (same
        // depth) from anything nested deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<WriteOkWorkflow.KindEnum?> kind = default;
        Option<Workflow> value = default;

        // A repeated member overwrites the earlier one, because each case assigns a fresh Option;
        // unrecognised members fall to the default case and are ignored.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the opening token are this object's members; nested names
            // never reach the switch.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            // Only "ok" maps to a member, and string.Equals is ordinal and
                            // case-sensitive, so "OK" or "done" gives null and a JsonException.
                            WriteOkWorkflow.KindEnum? kindValue = WriteOkWorkflow.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();
                            kind = new Option<WriteOkWorkflow.KindEnum?>(kindValue);
                        }
                        break;
                    case "value":
                        // The reader ends on the last token of the nested Workflow, so the next
                        // Read moves past it rather than into it.
                        value = new Option<Workflow>(JsonSerializer.Deserialize<Workflow>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class WriteOkWorkflow.", nameof(kind));

        // Required-ness is checked first, so an object lacking "value" throws ArgumentException
        // even if "kind" was valid.
        if (!value.IsSet)
            throw new ArgumentException("Property is required for class WriteOkWorkflow.", nameof(value));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOkWorkflow.");

        // A literal null under "value" reaches here: the Option is set but its payload is null.
        if (value.IsSet && value.Value == null)
            throw new ArgumentNullException(nameof(value), "Property is not nullable for class WriteOkWorkflow.");

        // Both payloads were checked above, so the nullable kind can be unwrapped twice safely for
        // the constructor.
        return new WriteOkWorkflow(kind.Value!.Value, value.Value!);
    }

    /// <summary>
    /// A Json writer.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOkWorkflow"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WriteOkWorkflow writeOkWorkflow, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, writeOkWorkflow, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// A Json writer for properties.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOkWorkflow"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, WriteOkWorkflow writeOkWorkflow, JsonSerializerOptions jsonSerializerOptions)
    {
        if (writeOkWorkflow.Value == null)
            throw new ArgumentNullException(nameof(writeOkWorkflow.Value), "Property is required for class WriteOkWorkflow.");

        // KindEnumToJsonValue maps Ok to "ok" and throws NotImplementedException for any other
        // number cast to KindEnum.
        var kindRawValue = WriteOkWorkflow.KindEnumToJsonValue(writeOkWorkflow.Kind);
        writer.WriteString("kind", kindRawValue);

        writer.WritePropertyName("value");
        // Reusing the caller's options applies any converter registered for Workflow to the nested
        // value.
        JsonSerializer.Serialize(writer, writeOkWorkflow.Value, jsonSerializerOptions);
    }
}
