/*
 * Reads and writes ReadOutcomeMixReference as one JSON object whose "kind" string chooses one of
 * four variant types. Read scans the object twice. First, a copy of the reader finds each
 * top-level "kind" and deserializes the whole object into the matching variant, using a second
 * copy that still sits on the start token. Then the caller's reader is walked to the closing token
 * while "kind" is checked with KindEnumFromStringOrDefault. Write flattens whichever variants are
 * set into a single object by calling each variant converter's WriteProperties, so those
 * converters must be registered in the same JsonSerializerOptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// JsonConverter for <see cref="ReadOutcomeMixReference" />
/// </summary>
public class ReadOutcomeMixReferenceJsonConverter : JsonConverter<ReadOutcomeMixReference>
{
    /// <summary>
    /// Returns a ReadOutcomeMixReference from the Json object
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override ReadOutcomeMixReference Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The matching closing token is found at this same depth, and
        // this object's own property names are one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a bare string, number or null,
        // fails here before any token is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Stays unset unless the second pass finds a "kind" string that
        // KindEnumFromStringOrDefault maps to a member.
        Option<ReadOutcomeMixReference.KindEnum?> kind = default;
        ReadDenied? readDenied = null;
        ReadEmpty? readEmpty = null;
        ReadFailed? readFailed = null;
        ReadOkMixReference? readOkMixReference = null;
        // Utf8JsonReader is a struct, so this assignment makes an independent copy. Reading the
        // copy ahead leaves the caller's reader on the start token.
        Utf8JsonReader readerClone = utf8JsonReader;

        while (readerClone.Read())
        {
            // Stops at the matching close only. An EndObject from a nested object has a greater
            // depth and does not end the scan.
            if (startingTokenType == JsonTokenType.StartObject && readerClone.TokenType == JsonTokenType.EndObject && currentDepth == readerClone.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && readerClone.TokenType == JsonTokenType.EndArray && currentDepth == readerClone.CurrentDepth)
                break;

            // Only direct properties count. With the object at depth 0, its own names are read at
            // depth 1, while a "kind" inside a nested object at depth 2 is ignored.
            if (readerClone.TokenType == JsonTokenType.PropertyName && currentDepth == readerClone.CurrentDepth - 1)
            {
                string? propertyName = readerClone.GetString();
                // Moves onto the property's value. GetString below accepts string or null tokens
                // and throws for numbers, objects or arrays.
                readerClone.Read();

                if (propertyName == "kind")
                {
                    string? kindRawValue = readerClone.GetString();

                    // The ?. together with == true treats a JSON null "kind" as matching nothing.
                    if (kindRawValue?.Equals("denied") == true)
                    {
                        // Copies the original reader, not readerClone, so the variant is
                        // deserialized from the start token and sees the whole object, including
                        // "kind" and its sibling properties.
                        Utf8JsonReader readerClonedForDiscriminator0 = utf8JsonReader;
                        readDenied = JsonSerializer.Deserialize<ReadDenied>(ref readerClonedForDiscriminator0, jsonSerializerOptions)!;
                    }

                    if (kindRawValue?.Equals("empty") == true)
                    {
                        Utf8JsonReader readerClonedForDiscriminator1 = utf8JsonReader;
                        readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref readerClonedForDiscriminator1, jsonSerializerOptions)!;
                    }

                    if (kindRawValue?.Equals("error") == true)
                    {
                        Utf8JsonReader readerClonedForDiscriminator2 = utf8JsonReader;
                        readFailed = JsonSerializer.Deserialize<ReadFailed>(ref readerClonedForDiscriminator2, jsonSerializerOptions)!;
                    }

                    if (kindRawValue?.Equals("ok") == true)
                    {
                        Utf8JsonReader readerClonedForDiscriminator3 = utf8JsonReader;
                        readOkMixReference = JsonSerializer.Deserialize<ReadOkMixReference>(ref readerClonedForDiscriminator3, jsonSerializerOptions)!;
                    }
                }
            }
        }

        // Second pass on the caller's reader. It leaves the reader on the closing token, which a
        // JsonConverter Read must do before returning, and validates each "kind" value it passes.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                if (propertyName == "kind")
                {
                    var kindRawValue = utf8JsonReader.GetString();
                    if (kindRawValue != null)
                    {
                        // Text that KindEnumFromStringOrDefault does not map comes back as null
                        // and turns into a JsonException.
                        var valid = ReadOutcomeMixReference.KindEnumFromStringOrDefault(kindRawValue);
                        if (valid == null)
                            throw new JsonException();

                        kind = new (valid);
                    }
                }
            }
        }

        // A missing "kind" ends here with an ArgumentException rather than a JsonException. So
        // does a "kind" whose value is JSON null, and any array input, whose elements' properties
        // sit too deep to be seen.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeMixReference.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeMixReference.");

        // If "kind" appears more than once with different values, more than one variant can be
        // built. This order then decides the result, with denied checked first and ok last.
        if (readDenied != null)
            return new ReadOutcomeMixReference(readDenied);

        if (readEmpty != null)
            return new ReadOutcomeMixReference(readEmpty);

        if (readFailed != null)
            return new ReadOutcomeMixReference(readFailed);

        if (readOkMixReference != null)
            return new ReadOutcomeMixReference(readOkMixReference);

        // Reached when none of the four variants was built.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a ReadOutcomeMixReference
    /// </summary>
    public override void Write(Utf8JsonWriter writer, ReadOutcomeMixReference readOutcomeMixReference, JsonSerializerOptions jsonSerializerOptions)
    {
        // Variant properties are written inline into this single object, not nested under a
        // property name.
        writer.WriteStartObject();

        // Takes the first registered converter whose CanConvert accepts the variant's runtime type
        // and casts it to the variant's converter. First throws when none matches, and the cast
        // throws when the first match is a different converter type.
        if (readOutcomeMixReference.ReadOkMixReference != null)
            ((ReadOkMixReferenceJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMixReference.ReadOkMixReference.GetType())))
                    .WriteProperties(writer, readOutcomeMixReference.ReadOkMixReference, jsonSerializerOptions);

        if (readOutcomeMixReference.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMixReference.ReadEmpty.GetType())))
                    .WriteProperties(writer, readOutcomeMixReference.ReadEmpty, jsonSerializerOptions);

        if (readOutcomeMixReference.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMixReference.ReadFailed.GetType())))
                    .WriteProperties(writer, readOutcomeMixReference.ReadFailed, jsonSerializerOptions);

        if (readOutcomeMixReference.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMixReference.ReadDenied.GetType())))
                    .WriteProperties(writer, readOutcomeMixReference.ReadDenied, jsonSerializerOptions);

        // Adds the wrapper's own properties. WriteProperties has an empty body, so it writes
        // nothing.
        WriteProperties(writer, readOutcomeMixReference, jsonSerializerOptions);

        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of ReadOutcomeMixReference
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeMixReference readOutcomeMixReference, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
