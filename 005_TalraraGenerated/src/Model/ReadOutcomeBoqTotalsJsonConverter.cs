/*
 * Maps a ReadOutcomeBoqTotals onto one JSON object whose "kind" property names the payload, and
 * back. Reading takes two passes over the same tokens. A lookahead copy locates "kind" and
 * deserializes the full object as the matching payload type. The caller's reader then consumes the
 * object to its end while "kind" is parsed and validated, and the first non-null payload is
 * wrapped. Writing emits a single object whose contents come from the payload's own converter,
 * looked up in the serializer options, so the payload fields appear at the top level.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeBoqTotals"/>
    /// </summary>
    public class ReadOutcomeBoqTotalsJsonConverter : JsonConverter<ReadOutcomeBoqTotals>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeBoqTotals"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override ReadOutcomeBoqTotals Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth at entry. As an example, an object entered at depth 2 has its own properties
            // at depth 3 and closes at depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Arrays pass this check, but an array has no property names directly inside it, so
            // "kind" is never found and the method ends with the missing-property
            // ArgumentException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeBoqTotals.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkBoqTotals readOkBoqTotals = null;

            // Utf8JsonReader is a value type, so this is a separate cursor for the lookahead. The
            // caller's reader stays on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only properties at currentDepth + 1 are examined, so nested objects cannot
                // supply the discriminator.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName == "kind")
                    {
                        // A JSON null yields null and no payload. A non-string token makes
                        // GetString throw.
                        string discriminator = utf8JsonReaderDiscriminator.GetString();

                        // Exact, case-sensitive comparison. Each repeated "kind" may fill another
                        // local.
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Starting again from the opening token lets the payload deserializer
                            // read the full object, "kind" included.
                            Utf8JsonReader utf8JsonReaderOrigReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderOrigReadDenied, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderOrigReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderOrigReadEmpty, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderOrigReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderOrigReadFailed, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderOrigReadOkBoqTotals = utf8JsonReader;
                            readOkBoqTotals = JsonSerializer.Deserialize<ReadOkBoqTotals>(ref utf8JsonReaderOrigReadOkBoqTotals, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This loop moves the caller's reader to the object's closing token, where a converter
            // must leave it, while collecting "kind".
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (propertyName == "kind")
                    {
                        string kindRawValue = utf8JsonReader.GetString();
                        // A null kind value leaves the option unset.
                        if (kindRawValue != null)
                        {
                            // Only the exact strings "denied", "ok", "empty" and "error" give a
                            // value, and anything else throws JsonException below.
                            ReadOutcomeBoqTotals.KindEnum? kindValue = ReadOutcomeBoqTotals.KindEnumFromStringOrDefault(kindRawValue);
                            if (!kindValue.HasValue)
                                throw new JsonException();

                            kind = new Client.Option<ReadOutcomeBoqTotals.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // A missing or null "kind" throws ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeBoqTotals.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeBoqTotals.");

            // The order of these checks settles conflicts between filled payloads: denied, then
            // empty, then error, then ok.
            if (readDenied != null)
                return new ReadOutcomeBoqTotals(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeBoqTotals(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeBoqTotals(readFailed);

            if (readOkBoqTotals != null)
                return new ReadOutcomeBoqTotals(readOkBoqTotals);

            // A recognised kind always filled a local above, so this is reached only if that
            // deserialization returned null.
            throw new JsonException();
        }
        /// <summary>
        /// Serializes a <see cref="ReadOutcomeBoqTotals"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeBoqTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeBoqTotals readOutcomeBoqTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Looks up the first converter accepting the payload's runtime type and casts it to
            // the payload's converter. Both lookup and cast throw if the options hold no suitable
            // converter first. Non-null payloads write in the order ok, empty, failed, denied, all
            // into the one object.
            if (readOutcomeBoqTotals.ReadOkBoqTotals != null)
                ((ReadOkBoqTotalsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqTotals.ReadOkBoqTotals.GetType()))).WriteProperties(writer, readOutcomeBoqTotals.ReadOkBoqTotals, jsonSerializerOptions);
            if (readOutcomeBoqTotals.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqTotals.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeBoqTotals.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeBoqTotals.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqTotals.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeBoqTotals.ReadFailed, jsonSerializerOptions);
            if (readOutcomeBoqTotals.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqTotals.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeBoqTotals.ReadDenied, jsonSerializerOptions);

            WriteProperties(writer, readOutcomeBoqTotals, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// WriteProperties for ReadOutcomeBoqTotals.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeBoqTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeBoqTotals readOutcomeBoqTotals, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
