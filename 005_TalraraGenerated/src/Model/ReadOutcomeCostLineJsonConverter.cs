/*
 * Converts ReadOutcomeCostLine to and from JSON with System.Text.Json, treating the JSON object as
 * one of four shapes chosen by its "kind" string. Read makes two passes over the same value. First
 * a copied reader finds the direct "kind" property and, on a match, deserializes the whole value
 * again from its start as ReadDenied, ReadEmpty, ReadFailed or ReadOkCostLine. Then the caller's
 * reader is walked to the closing token while "kind" is checked with
 * ReadOutcomeCostLine.KindEnumFromStringOrDefault. Write flattens whichever variant properties are
 * set into one object through the variant converters' WriteProperties, so those converters must be
 * registered in the same options.
 */
namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ReadOutcomeCostLine" />
/// </summary>
public class ReadOutcomeCostLineJsonConverter : global::System.Text.Json.Serialization.JsonConverter<ReadOutcomeCostLine>
{
    /// <summary>
    /// Returns a ReadOutcomeCostLine from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    public override ReadOutcomeCostLine Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; both loops use it to find direct children (depth + 1) and
        // the matching closing token (same depth).
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array can start this value; a string, number or null token here fails
        // at once with JsonException.
        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        // Remembered so each loop stops only on a closing token of the same kind as the opening
        // one.
        global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // kind is assigned only in the second loop, and only from a non-null string that parses to
        // a known member.
        Client.Option<ReadOutcomeCostLine.KindEnum?> kind = default;
        // One of these is filled for each matching "kind" value; if "kind" repeats with different
        // values, more than one can be filled and the return order below picks the result.
        ReadDenied? _readDenied = null;
        ReadEmpty? _readEmpty = null;
        ReadFailed? _readFailed = null;
        ReadOkCostLine? _readOkCostLine = null;

        // Utf8JsonReader is a struct, so this assignment makes an independent cursor; scanning
        // ahead with it leaves the caller's reader on the opening token for the second pass and
        // for the variant deserializations.
        global::System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

        while (utf8JsonReaderDiscriminator.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;
            // Only properties directly on this object count; a "kind" inside a nested object sits
            // one level deeper and is skipped.
            if (utf8JsonReaderDiscriminator.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderDiscriminator.GetString();
                // Moves to the property's value; GetString below throws InvalidOperationException
                // if that value is neither a string nor null.
                utf8JsonReaderDiscriminator.Read();

                if (propertyName == "kind")
                {
                    // A JSON null gives null here, so none of the branches below matches and no
                    // variant is built.
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // Comparisons are ordinal and case-sensitive: "Denied" matches nothing here
                    // and later makes KindEnumFromStringOrDefault return null.
                    if (discriminator?.Equals(@"denied") == true)
                    {
                        // Another copy of the outer reader, still on the opening token, so the
                        // variant type reads the complete object, "kind" and all other members
                        // included.
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineReadDenied = utf8JsonReader;
                        _readDenied = (ReadDenied?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineReadDenied, typeof(ReadDenied), jsonSerializerOptions);
                    }

                    if (discriminator?.Equals(@"empty") == true)
                    {
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineReadEmpty = utf8JsonReader;
                        _readEmpty = (ReadEmpty?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineReadEmpty, typeof(ReadEmpty), jsonSerializerOptions);
                    }

                    if (discriminator?.Equals(@"error") == true)
                    {
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineReadFailed = utf8JsonReader;
                        _readFailed = (ReadFailed?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineReadFailed, typeof(ReadFailed), jsonSerializerOptions);
                    }

                    if (discriminator?.Equals(@"ok") == true)
                    {
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineReadOkCostLine = utf8JsonReader;
                        _readOkCostLine = (ReadOkCostLine?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineReadOkCostLine, typeof(ReadOkCostLine), jsonSerializerOptions);
                    }
                }
            }
        }

        // This pass advances the real reader to the matching end token, which System.Text.Json
        // requires of a converter's Read; nested values are read through without being inspected.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        {
                            string? kindRawValue = utf8JsonReader.GetString();

                            if (kindRawValue != null)
                            {
                                // Example: "ok" maps to KindEnum.Ok, while "OK" or "pending" give
                                // null and end the read with JsonException.
                                ReadOutcomeCostLine.KindEnum? kindTypedValue = ReadOutcomeCostLine.KindEnumFromStringOrDefault(kindRawValue);

                                if (kindTypedValue == null)
                                    throw new global::System.Text.Json.JsonException();

                                kind = new Talrara.Generated.Client.Option<ReadOutcomeCostLine.KindEnum?>(kindTypedValue);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // Reached with no usable kind when the object has no direct "kind" or its value is null,
        // and for any array, whose elements carry no property names at depth + 1.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeCostLine.", nameof(kind));

        // The parsed enum itself must be present as well; a set but null value is rejected as not
        // nullable.
        if (kind.IsSet)
            if (kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostLine.");

        // Checked in fixed priority, denied, empty, error, then ok; the first non-null variant
        // decides the result.
        if (_readDenied != null)
            return new ReadOutcomeCostLine(_readDenied);

        if (_readEmpty != null)
            return new ReadOutcomeCostLine(_readEmpty);

        if (_readFailed != null)
            return new ReadOutcomeCostLine(_readFailed);

        if (_readOkCostLine != null)
            return new ReadOutcomeCostLine(_readOkCostLine);

        // Reached when kind parsed but every matching variant deserialization returned null.
        throw new global::System.Text.Json.JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="ReadOutcomeCostLine" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeCostLine"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostLine readOutcomeCostLine, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Every variant writes into this one object, so the output is flat: the variant's members
        // sit at top level, not under a nested key.
        writer.WriteStartObject();

        // Takes the first registered converter that can handle the runtime type and casts it;
        // First throws InvalidOperationException if none matches, and the cast throws
        // InvalidCastException if the first match is another converter type.
        if (readOutcomeCostLine.ReadOkCostLine != null)
            ((ReadOkCostLineJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLine.ReadOkCostLine.GetType()))).WriteProperties(writer, readOutcomeCostLine.ReadOkCostLine, jsonSerializerOptions);

        if (readOutcomeCostLine.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLine.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCostLine.ReadEmpty, jsonSerializerOptions);

        if (readOutcomeCostLine.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLine.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCostLine.ReadFailed, jsonSerializerOptions);

        // If several variants are set, all their members go into the same object in the order ok,
        // empty, failed, denied; with none set the output is {}.
        if (readOutcomeCostLine.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLine.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCostLine.ReadDenied, jsonSerializerOptions);

        // The WriteProperties body below is empty, so this call adds no members and this converter
        // writes no "kind" of its own.
        WriteProperties(writer, readOutcomeCostLine, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Write the properties.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeCostLine"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostLine readOutcomeCostLine, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
