/*
 * Converts ReadOutcomeCostLineThread to and from JSON with System.Text.Json, reading the object as
 * one of four variants selected by its "kind" string. Read goes over the value twice. A copied
 * reader first locates the direct "kind" property and, for a known value, deserializes the full
 * value from its opening token as ReadDenied, ReadEmpty, ReadFailed or ReadOkCostLineThread. The
 * caller's own reader is then advanced to the closing token while "kind" is parsed with
 * ReadOutcomeCostLineThread.KindEnumFromStringOrDefault and required to be valid. Write puts the
 * properties of each set variant into a single flat object via the variant converters'
 * WriteProperties, which have to be registered in the same options.
 */
namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ReadOutcomeCostLineThread" />
/// </summary>
public class ReadOutcomeCostLineThreadJsonConverter : global::System.Text.Json.Serialization.JsonConverter<ReadOutcomeCostLineThread>
{
    /// <summary>
    /// Returns a ReadOutcomeCostLineThread from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    public override ReadOutcomeCostLineThread Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; direct members are found at depth + 1 and the end of this
        // value at this same depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Rejects any starting token other than an object or array start, for example a bare
        // number, string or null, with JsonException.
        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        // Stored so the loops stop only on the closing token matching the opening one.
        global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Set only in the second loop, and only when a non-null string parses to a known member.
        Client.Option<ReadOutcomeCostLineThread.KindEnum?> kind = default;
        // A matching "kind" value fills one of these; a repeated "kind" with differing values can
        // fill more than one, and the return order below then chooses.
        ReadDenied? _readDenied = null;
        ReadEmpty? _readEmpty = null;
        ReadFailed? _readFailed = null;
        ReadOkCostLineThread? _readOkCostLineThread = null;

        // Assigning the struct creates an independent cursor; the look-ahead moves only this copy,
        // so the caller's reader remains on the opening token for the variant reads and the second
        // pass.
        global::System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

        while (utf8JsonReaderDiscriminator.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;
            // Restricts the search to direct members; a "kind" inside a nested object is one level
            // deeper and not considered.
            if (utf8JsonReaderDiscriminator.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderDiscriminator.GetString();
                // Advances to the value; GetString below throws InvalidOperationException unless
                // the value is a string or null.
                utf8JsonReaderDiscriminator.Read();

                if (propertyName == "kind")
                {
                    // A JSON null gives null here, so none of the branches matches and no variant
                    // is read.
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // Matching is ordinal and case-sensitive: "Ok" matches nothing here and later
                    // makes KindEnumFromStringOrDefault return null.
                    if (discriminator?.Equals(@"denied") == true)
                    {
                        // New copy of the outer reader, still positioned on the opening token, so
                        // the variant type sees the whole object, "kind" included.
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineThreadReadDenied = utf8JsonReader;
                        _readDenied = (ReadDenied?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineThreadReadDenied, typeof(ReadDenied), jsonSerializerOptions);
                    }

                    if (discriminator?.Equals(@"empty") == true)
                    {
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineThreadReadEmpty = utf8JsonReader;
                        _readEmpty = (ReadEmpty?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineThreadReadEmpty, typeof(ReadEmpty), jsonSerializerOptions);
                    }

                    if (discriminator?.Equals(@"error") == true)
                    {
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineThreadReadFailed = utf8JsonReader;
                        _readFailed = (ReadFailed?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineThreadReadFailed, typeof(ReadFailed), jsonSerializerOptions);
                    }

                    if (discriminator?.Equals(@"ok") == true)
                    {
                        global::System.Text.Json.Utf8JsonReader readOutcomeCostLineThreadReadOkCostLineThread = utf8JsonReader;
                        _readOkCostLineThread = (ReadOkCostLineThread?)global::System.Text.Json.JsonSerializer.Deserialize(ref readOutcomeCostLineThreadReadOkCostLineThread, typeof(ReadOkCostLineThread), jsonSerializerOptions);
                    }
                }
            }
        }

        // Advances the caller's reader to the matching end token, as System.Text.Json requires
        // when a converter's Read returns; nested values are read past without being examined.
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
                                // Example: "denied" maps to KindEnum.Denied; "DENIED" or "closed"
                                // return null and the read ends with JsonException.
                                ReadOutcomeCostLineThread.KindEnum? kindTypedValue = ReadOutcomeCostLineThread.KindEnumFromStringOrDefault(kindRawValue);

                                if (kindTypedValue == null)
                                    throw new global::System.Text.Json.JsonException();

                                kind = new Talrara.Generated.Client.Option<ReadOutcomeCostLineThread.KindEnum?>(kindTypedValue);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // Thrown when the object has no direct "kind" or its value is null, and for any array,
        // because its elements expose no property names at depth + 1.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeCostLineThread.", nameof(kind));

        // The parsed enum itself must be non-null as well; a set but null value is rejected as not
        // nullable.
        if (kind.IsSet)
            if (kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostLineThread.");

        // Evaluated in fixed priority, denied, empty, error, then ok; the first non-null variant
        // wins.
        if (_readDenied != null)
            return new ReadOutcomeCostLineThread(_readDenied);

        if (_readEmpty != null)
            return new ReadOutcomeCostLineThread(_readEmpty);

        if (_readFailed != null)
            return new ReadOutcomeCostLineThread(_readFailed);

        if (_readOkCostLineThread != null)
            return new ReadOutcomeCostLineThread(_readOkCostLineThread);

        // Reached when kind parsed but each matching variant deserialization produced null.
        throw new global::System.Text.Json.JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="ReadOutcomeCostLineThread" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeCostLineThread"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostLineThread readOutcomeCostLineThread, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Each variant writes its members into this one object, producing flat JSON rather than a
        // variant nested under its own key.
        writer.WriteStartObject();

        // Looks up the first registered converter whose CanConvert accepts the runtime type and
        // casts it; First throws InvalidOperationException if none qualifies, and the cast throws
        // InvalidCastException when that first match is a different converter.
        if (readOutcomeCostLineThread.ReadOkCostLineThread != null)
            ((ReadOkCostLineThreadJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLineThread.ReadOkCostLineThread.GetType()))).WriteProperties(writer, readOutcomeCostLineThread.ReadOkCostLineThread, jsonSerializerOptions);

        if (readOutcomeCostLineThread.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLineThread.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCostLineThread.ReadEmpty, jsonSerializerOptions);

        if (readOutcomeCostLineThread.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLineThread.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCostLineThread.ReadFailed, jsonSerializerOptions);

        // When several variants are set, their members are all written into the same object in the
        // order ok, empty, failed, denied; when none is set the result is {}.
        if (readOutcomeCostLineThread.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostLineThread.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCostLineThread.ReadDenied, jsonSerializerOptions);

        // The WriteProperties body below is empty, so this call contributes nothing and this
        // converter writes no "kind" property of its own.
        WriteProperties(writer, readOutcomeCostLineThread, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Write the properties.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeCostLineThread"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostLineThread readOutcomeCostLineThread, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
