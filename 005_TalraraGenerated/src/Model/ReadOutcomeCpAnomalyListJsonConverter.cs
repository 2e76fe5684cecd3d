/*
 * Serializes ReadOutcomeCpAnomalyList, which wraps one of four payloads chosen by a "kind" string,
 * and reads it back. Read looks ahead with a copy of the reader to find "kind" at the top level,
 * deserializes the whole object as the payload type that value names, then consumes the object on
 * the caller's reader while turning "kind" into a KindEnum and enforcing that it is present. Write
 * emits the payload's properties, via that payload's own converter, inside a single object.
 */
using System.Linq;

namespace Talrara.Generated.Model
{
    public class ReadOutcomeCpAnomalyListJsonConverter : System.Text.Json.Serialization.JsonConverter<ReadOutcomeCpAnomalyList>
    {
        /// <summary>
        /// Returns the actual subclass when Json is read and writes converted data to it properties
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeCpAnomalyList Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: direct properties are one deeper and the closing token
            // is at this depth again.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Precondition: the reader is on '{' or '['; other tokens throw JsonException before
            // anything is read.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<ReadOutcomeCpAnomalyList.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkCpAnomalyList readOkCpAnomalyList = null;

            // Copying the struct lets this lookahead run without moving the caller's reader.
            System.Text.Json.Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                // Breaks only on this object's own closing token, not on one belonging to a nested
                // object.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // Direct property names only; "kind" inside a nested object is ignored.
                if (utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    utf8JsonReaderOuter.Read();
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString is null for a JSON null and throws InvalidOperationException
                        // if "kind" holds a number, boolean, object or array.
                        string? discriminator = utf8JsonReaderOuter.GetString();
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // The copy is taken from the original reader at '{', so ReadDenied is
                            // deserialized from the complete object rather than from the "kind"
                            // value onward.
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

                            // The JSON value "error" selects ReadFailed.
                            readFailed = System.Text.Json.JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            // An unmatched value such as "Ok" (case differs) builds nothing here
                            // and is rejected when the second pass maps it.
                            readOkCpAnomalyList = System.Text.Json.JsonSerializer.Deserialize<ReadOkCpAnomalyList>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Consumes the object on the caller's reader, stopping on its closing token so the
            // serializer can continue with what follows.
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
                            // Null maps to the required-property error below; an unknown string
                            // makes KindEnumFromStringOrDefault return null and JsonException is
                            // thrown; with duplicate "kind" entries the last wins.
                            if (kindRawValue != null)
                                kind = new Talrara.Generated.Client.Option<ReadOutcomeCpAnomalyList.KindEnum?>(ReadOutcomeCpAnomalyList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                            continue;
                    }
                }
            }

            // Absent kind gives ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class ReadOutcomeCpAnomalyList.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCpAnomalyList.");

            // Priority order denied, empty, failed, ok decides which payload is wrapped if more
            // than one was deserialized.
            if (readDenied != null)
                return new ReadOutcomeCpAnomalyList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCpAnomalyList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCpAnomalyList(readFailed);

            if (readOkCpAnomalyList != null)
                return new ReadOutcomeCpAnomalyList(readOkCpAnomalyList);

            // Only reached if kind was valid yet no payload was built, such as a payload
            // deserializer returning null.
            throw new System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes the properties of the underlying class for the class instance
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCpAnomalyList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCpAnomalyList readOutcomeCpAnomalyList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Finds the first converter in the options that accepts the payload's runtime type and
            // casts it to ReadOkCpAnomalyListJsonConverter; First throws InvalidOperationException
            // with no match and the cast throws InvalidCastException if a different converter
            // matches first.
            if (readOutcomeCpAnomalyList.ReadOkCpAnomalyList != null)
                ((ReadOkCpAnomalyListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpAnomalyList.ReadOkCpAnomalyList.GetType()))).WriteProperties(writer, readOutcomeCpAnomalyList.ReadOkCpAnomalyList, jsonSerializerOptions);
            if (readOutcomeCpAnomalyList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpAnomalyList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCpAnomalyList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeCpAnomalyList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpAnomalyList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCpAnomalyList.ReadFailed, jsonSerializerOptions);
            // Every non-null payload is written, in the order ok, empty, failed, denied, all into
            // the same object.
            if (readOutcomeCpAnomalyList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpAnomalyList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCpAnomalyList.ReadDenied, jsonSerializerOptions);

            // Adds nothing: this converter's WriteProperties is empty.
            WriteProperties(writer, readOutcomeCpAnomalyList, jsonSerializerOptions);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Serializes the properties of the class instance
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCpAnomalyList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCpAnomalyList readOutcomeCpAnomalyList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
