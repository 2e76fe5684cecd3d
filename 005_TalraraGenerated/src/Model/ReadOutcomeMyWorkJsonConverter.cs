/*
 * Converts ReadOutcomeMyWork to and from a single JSON object whose "kind" string ("denied",
 * "empty", "error" or "ok") selects the variant. Read makes two passes. A copy of the reader looks
 * ahead for each top-level "kind" and deserializes the entire object into the matching variant
 * from a second copy still at the start token. The caller's reader is then advanced to the closing
 * token while "kind" is validated. Write merges the properties of every non-null variant into one
 * object through the variant converters, which must be present in the same JsonSerializerOptions.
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
/// JsonConverter for <see cref="ReadOutcomeMyWork" />
/// </summary>
public class ReadOutcomeMyWorkJsonConverter : JsonConverter<ReadOutcomeMyWork>
{
    /// <summary>
    /// Returns a ReadOutcomeMyWork from the Json object
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override ReadOutcomeMyWork Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The closing token of this value is expected at the same
        // depth, and its own properties one level below.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted. Any other current token throws before reading
        // begins.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Set only by the second pass, and only with a non-null value from
        // KindEnumFromStringOrDefault.
        Option<ReadOutcomeMyWork.KindEnum?> kind = default;
        ReadDenied? readDenied = null;
        ReadEmpty? readEmpty = null;
        ReadFailed? readFailed = null;
        ReadOkMyWork? readOkMyWork = null;
        // A struct copy of the reader. Lookahead on it does not move the caller's reader.
        Utf8JsonReader readerClone = utf8JsonReader;

        while (readerClone.Read())
        {
            // Ends the scan at this object's own EndObject. A nested object's EndObject is deeper
            // and is skipped.
            if (startingTokenType == JsonTokenType.StartObject && readerClone.TokenType == JsonTokenType.EndObject && currentDepth == readerClone.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && readerClone.TokenType == JsonTokenType.EndArray && currentDepth == readerClone.CurrentDepth)
                break;

            // Filters to properties of this object. For example, with the object at depth 0, names
            // at depth 1 are read, and a nested "kind" at depth 2 is not.
            if (readerClone.TokenType == JsonTokenType.PropertyName && currentDepth == readerClone.CurrentDepth - 1)
            {
                string? propertyName = readerClone.GetString();
                // Steps onto the value. GetString works for string and null tokens but throws for
                // any other token type.
                readerClone.Read();

                if (propertyName == "kind")
                {
                    string? kindRawValue = readerClone.GetString();

                    // A null "kind" makes the comparison null, so none of the four branches runs.
                    if (kindRawValue?.Equals("denied") == true)
                    {
                        // The fresh copy starts at the original start token, so the whole object,
                        // including "kind", is handed to the variant's deserializer.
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
                        readOkMyWork = JsonSerializer.Deserialize<ReadOkMyWork>(ref readerClonedForDiscriminator3, jsonSerializerOptions)!;
                    }
                }
            }
        }

        // Consumes the caller's reader up to the matching close so it ends where a converter's
        // Read must leave it, and checks "kind" on the way.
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
                        // All four texts map to a member. Any other string gives null, and Read
                        // throws a JsonException.
                        var valid = ReadOutcomeMyWork.KindEnumFromStringOrDefault(kindRawValue);
                        if (valid == null)
                            throw new JsonException();

                        kind = new (valid);
                    }
                }
            }
        }

        // Missing "kind", a JSON null "kind", or array input, where no property sits at the right
        // depth, ends with an ArgumentException.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeMyWork.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeMyWork.");

        // With duplicate "kind" properties of different values, several variants may exist. This
        // order picks denied, then empty, then failed, then ok.
        if (readDenied != null)
            return new ReadOutcomeMyWork(readDenied);

        if (readEmpty != null)
            return new ReadOutcomeMyWork(readEmpty);

        if (readFailed != null)
            return new ReadOutcomeMyWork(readFailed);

        if (readOkMyWork != null)
            return new ReadOutcomeMyWork(readOkMyWork);

        // Reached only if no variant was built.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a ReadOutcomeMyWork
    /// </summary>
    public override void Write(Utf8JsonWriter writer, ReadOutcomeMyWork readOutcomeMyWork, JsonSerializerOptions jsonSerializerOptions)
    {
        // Variant fields go straight into this object instead of under a wrapping property.
        writer.WriteStartObject();

        // Finds the first converter in the options that can convert the variant's runtime type and
        // casts it to the variant's converter. First throws if no converter matches, and the cast
        // throws if a different converter type matches first.
        if (readOutcomeMyWork.ReadOkMyWork != null)
            ((ReadOkMyWorkJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMyWork.ReadOkMyWork.GetType())))
                    .WriteProperties(writer, readOutcomeMyWork.ReadOkMyWork, jsonSerializerOptions);

        if (readOutcomeMyWork.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMyWork.ReadEmpty.GetType())))
                    .WriteProperties(writer, readOutcomeMyWork.ReadEmpty, jsonSerializerOptions);

        if (readOutcomeMyWork.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMyWork.ReadFailed.GetType())))
                    .WriteProperties(writer, readOutcomeMyWork.ReadFailed, jsonSerializerOptions);

        if (readOutcomeMyWork.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions
                .Converters.First(c => c.CanConvert(readOutcomeMyWork.ReadDenied.GetType())))
                    .WriteProperties(writer, readOutcomeMyWork.ReadDenied, jsonSerializerOptions);

        // Writes the wrapper's own properties, but WriteProperties has an empty body and adds
        // nothing.
        WriteProperties(writer, readOutcomeMyWork, jsonSerializerOptions);

        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of ReadOutcomeMyWork
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeMyWork readOutcomeMyWork, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
