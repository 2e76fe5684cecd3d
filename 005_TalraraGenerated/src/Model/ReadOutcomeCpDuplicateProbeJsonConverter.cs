/*
 * Maps a read outcome to and from JSON, choosing one of four variant objects by the string "kind"
 * property. Read makes two passes over the same object: a copied reader finds "kind" and
 * deserializes the whole object, from its opening token, into the matching variant; the caller's
 * reader then walks to the closing token while the kind value is checked. Write flattens whichever
 * variants are set into one JSON object through each variant converter's WriteProperties.
 */
#nullable enable
#pragma warning disable 1591

using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

public class ReadOutcomeCpDuplicateProbeJsonConverter : JsonConverter<ReadOutcomeCpDuplicateProbe>
{
    /// <summary>
    /// Returns a ReadOutcomeCpDuplicateProbe from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ReadOutcomeCpDuplicateProbe Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; this object's own properties sit one level deeper, and its
        // closing token comes back to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything but an object or array start, such as a bare string, is rejected before reading
        // anything.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;


        Option<ReadOutcomeCpDuplicateProbe.KindEnum?> kind = default;
        ReadDenied? readDenied = default;
        ReadEmpty? readEmpty = default;
        ReadFailed? readFailed = default;
        ReadOkCpDuplicateProbe? readOkCpDuplicateProbe = default;

        // Utf8JsonReader is a struct, so this is an independent copy; advancing it leaves the
        // caller's reader on the opening token, where the variant deserializers below must start.
        Utf8JsonReader utf8JsonReaderOnion = utf8JsonReader;

        while (utf8JsonReaderOnion.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOnion.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOnion.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOnion.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOnion.CurrentDepth)
                break;

            // Only direct properties count: for {"kind":"ok","x":{"kind":"empty"}} at depth 0, the
            // outer "kind" sits at depth 1 and is used, while the inner one sits at depth 2 and is
            // ignored.
            if (utf8JsonReaderOnion.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOnion.CurrentDepth - 1)
            {
                var propertyName = utf8JsonReaderOnion.GetString();
                utf8JsonReaderOnion.Read();

                if (propertyName?.Equals("kind") ?? false)
                {
                    // GetString throws if the kind value is a number, object or other non-string
                    // token; a JSON null gives null, which matches no variant.
                    var discriminator = utf8JsonReaderOnion.GetString();

                    if (discriminator?.Equals("denied") ?? false)
                    {
                        // A new copy of the untouched caller reader begins at the opening token,
                        // so the variant is built from the whole object, "kind" included.
                        Utf8JsonReader utf8JsonReader3 = utf8JsonReader;
                        readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReader3, jsonSerializerOptions)!;
                    }

                    if (discriminator?.Equals("empty") ?? false)
                    {
                        Utf8JsonReader utf8JsonReader4 = utf8JsonReader;
                        readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReader4, jsonSerializerOptions)!;
                    }

                    if (discriminator?.Equals("error") ?? false)
                    {
                        Utf8JsonReader utf8JsonReader2 = utf8JsonReader;
                        readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReader2, jsonSerializerOptions)!;
                    }

                    if (discriminator?.Equals("ok") ?? false)
                    {
                        Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                        readOkCpDuplicateProbe = JsonSerializer.Deserialize<ReadOkCpDuplicateProbe>(ref utf8JsonReader1, jsonSerializerOptions)!;
                    }
                }
            }
        }

        // Second pass on the caller's reader, which must finish on this object's closing token so
        // the serializer can carry on after it.
        while (utf8JsonReader.Read())
        {
if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                var propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            // Matching is exact and case-sensitive, so "pending" or "OK" yield
                            // null and end in a JsonException.
                            ReadOutcomeCpDuplicateProbe.KindEnum? kindDecoded = ReadOutcomeCpDuplicateProbe.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindDecoded == null)
                                throw new JsonException();

                            // The decoded kind feeds only the checks below; the returned object
                            // carries just the variant.
                            kind = new Option<ReadOutcomeCpDuplicateProbe.KindEnum?>(kindDecoded);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing "kind", a JSON null kind, or an array as input ends here with an
        // ArgumentException, not a JsonException.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeCpDuplicateProbe.", nameof(kind));
        

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCpDuplicateProbe.");
        
        // If repeated "kind" keys filled several variants, this order decides: denied, then empty,
        // error, ok.
        if (readDenied != null)
            return new ReadOutcomeCpDuplicateProbe(readDenied);
        

        if (readEmpty != null)
            return new ReadOutcomeCpDuplicateProbe(readEmpty);
        

        if (readFailed != null)
            return new ReadOutcomeCpDuplicateProbe(readFailed);
        

        if (readOkCpDuplicateProbe != null)
            return new ReadOutcomeCpDuplicateProbe(readOkCpDuplicateProbe);
        

        // Reached only when kind decoded but all four variant slots are still null.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a ReadOutcomeCpDuplicateProbe
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeCpDuplicateProbe"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        ReadOutcomeCpDuplicateProbe readOutcomeCpDuplicateProbe,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Opens the single object that every set variant writes into, so an outcome with no
        // variant set comes out as {}.
        writer.WriteStartObject();

        // Takes the first registered converter whose CanConvert accepts the variant's runtime type
        // and casts it; First throws when none matches, and the cast throws when a different
        // converter type matches first. Variants go flat into the open object in the order ok,
        // empty, failed, denied.
        if (readOutcomeCpDuplicateProbe.ReadOkCpDuplicateProbe != null)
            ((ReadOkCpDuplicateProbeJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpDuplicateProbe.ReadOkCpDuplicateProbe.GetType()))).WriteProperties(writer, readOutcomeCpDuplicateProbe.ReadOkCpDuplicateProbe, jsonSerializerOptions);
        if (readOutcomeCpDuplicateProbe.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpDuplicateProbe.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCpDuplicateProbe.ReadEmpty, jsonSerializerOptions);
        if (readOutcomeCpDuplicateProbe.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpDuplicateProbe.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCpDuplicateProbe.ReadFailed, jsonSerializerOptions);
        if (readOutcomeCpDuplicateProbe.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpDuplicateProbe.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCpDuplicateProbe.ReadDenied, jsonSerializerOptions);

        // This converter's own WriteProperties writes nothing, so the object holds only variant
        // properties.
        WriteProperties(writer, readOutcomeCpDuplicateProbe, jsonSerializerOptions);
        writer.WriteEndObject();
    }
    public void WriteProperties(
        Utf8JsonWriter writer,
        ReadOutcomeCpDuplicateProbe readOutcomeCpDuplicateProbe,
        JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
