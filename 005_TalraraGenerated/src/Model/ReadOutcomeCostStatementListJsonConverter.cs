/*
 * Converts between JSON and ReadOutcomeCostStatementList, a wrapper around one of the
 * ReadOkCostStatementList, ReadEmpty, ReadFailed or ReadDenied payloads. Reading takes two passes:
 * a copy of the reader looks for the top-level "kind" and has the matching payload deserialize the
 * whole object, then the caller's own reader is advanced to the end token while "kind" is mapped
 * through KindEnumFromStringOrDefault and checked. Writing emits a single object into which each
 * non-null payload's converter writes its own properties.
 */
using System.Linq;

namespace Talrara.Generated.Model
{
    public class ReadOutcomeCostStatementListJsonConverter : System.Text.Json.Serialization.JsonConverter<ReadOutcomeCostStatementList>
    {
        /// <summary>
        /// Returns the actual subclass when Json is read and writes converted data to it properties
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeCostStatementList Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so both passes can tell this object's direct properties (depth + 1) and
            // closing token (same depth) from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a string or null token, throws
            // JsonException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<ReadOutcomeCostStatementList.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkCostStatementList readOkCostStatementList = null;

            // A struct copy: advancing it does not move utf8JsonReader, which both the payload
            // deserializers and the second pass need at the opening token.
            System.Text.Json.Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // An array start is accepted, but its elements' properties sit two levels down, so
                // [{"kind":"ok"}] never matches the name check below and ends with the
                // ArgumentException for a missing kind.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    // Steps onto the value; if that value is an object or array, the following
                    // iterations walk through it and the depth check discards its names.
                    utf8JsonReaderOuter.Read();
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderOuter.GetString();
                        // The four checks are ordinal and case-sensitive, and a null or unmatched
                        // value builds no payload.
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Copied again from the untouched reader so the payload deserializer
                            // starts at the opening token and reads the whole object.
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            readDenied = System.Text.Json.JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("empty") ?? false)
                        {
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            readEmpty = System.Text.Json.JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("error") ?? false)
                        {
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            readFailed = System.Text.Json.JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            // Example: {"kind":"ok",...} yields a ReadOkCostStatementList from the
                            // whole object; a repeated "kind" runs these checks again and may fill
                            // a second local.
                            readOkCostStatementList = System.Text.Json.JsonSerializer.Deserialize<ReadOkCostStatementList>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Second pass over the caller's reader; it must end on the closing token, since that
            // is where the serializer expects the reader after Read returns.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // Trace: "kind":"pending" gives null from KindEnumFromStringOrDefault
                            // and throws JsonException here; "kind":null skips the assignment and
                            // leaves kind unset.
                            if (kindRawValue != null)
                                kind = new Talrara.Generated.Client.Option<ReadOutcomeCostStatementList.KindEnum?>(ReadOutcomeCostStatementList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                            continue;
                    }
                }
            }

            // Missing or null "kind" ends here with ArgumentException.
            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class ReadOutcomeCostStatementList.", nameof(kind));

            // Rejects a kind that is set but holds null.
            if (kind.IsSet)
                if (kind.Value == null)
                    throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostStatementList.");

            // Priority is denied, empty, failed, then ok; only one payload is wrapped even if
            // several were deserialized.
            if (readDenied != null)
                return new ReadOutcomeCostStatementList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCostStatementList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCostStatementList(readFailed);

            if (readOkCostStatementList != null)
                return new ReadOutcomeCostStatementList(readOkCostStatementList);

            // No payload built: for instance a deserializer returned null.
            throw new System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes the properties of the underlying class for the class instance
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostStatementList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostStatementList readOutcomeCostStatementList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // One object is shared by every payload's properties, so the output has no nesting.
            writer.WriteStartObject();

            // Looks up the payload converter as the first entry in the options whose CanConvert
            // accepts the runtime type and casts it to ReadOkCostStatementListJsonConverter; no
            // match makes First throw InvalidOperationException, and an earlier match of another
            // type fails the cast.
            if (readOutcomeCostStatementList.ReadOkCostStatementList != null)
                ((ReadOkCostStatementListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatementList.ReadOkCostStatementList.GetType()))).WriteProperties(writer, readOutcomeCostStatementList.ReadOkCostStatementList, jsonSerializerOptions);
            if (readOutcomeCostStatementList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatementList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCostStatementList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeCostStatementList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatementList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCostStatementList.ReadFailed, jsonSerializerOptions);
            // The four checks are independent, in the order ok, empty, failed, denied; the
            // internal constructors each set a single payload, so normally just one writes.
            if (readOutcomeCostStatementList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatementList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCostStatementList.ReadDenied, jsonSerializerOptions);

            // The wrapper's own WriteProperties is empty and adds nothing after the payload
            // fields.
            WriteProperties(writer, readOutcomeCostStatementList, jsonSerializerOptions);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Serializes the properties of the class instance
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostStatementList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostStatementList readOutcomeCostStatementList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
