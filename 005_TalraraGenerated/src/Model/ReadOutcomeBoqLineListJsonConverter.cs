/*
 * Converts a ReadOutcomeBoqLineList to and from a flat JSON object tagged by a "kind" string:
 * "denied", "empty", "error" or "ok". On read, a copied reader looks ahead for "kind" and
 * deserializes the entire object as ReadDenied, ReadEmpty, ReadFailed or ReadOkBoqLineList. The
 * caller's reader then advances to the closing token, parsing "kind" with
 * KindEnumFromStringOrDefault, and the result wraps the one payload found. On write, the payload's
 * converter from the options writes the payload's fields into a single object, which is the same
 * shape Read accepts.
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
    /// A Json converter for type <see cref="ReadOutcomeBoqLineList"/>
    /// </summary>
    public class ReadOutcomeBoqLineListJsonConverter : JsonConverter<ReadOutcomeBoqLineList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeBoqLineList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override ReadOutcomeBoqLineList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the reference depth for the whole method. Direct properties are at
            // currentDepth + 1, and the end token is recognised when the depth comes back to
            // currentDepth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted, because the method reads forward from the
            // value's first token.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeBoqLineList.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkBoqLineList readOkBoqLineList = null;

            // Copying the struct reader lets the lookahead advance freely. The original still
            // points at the opening token, for the payload copies and the second loop.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // The depth check skips properties of nested objects. The following Read moves
                // onto the value.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName == "kind")
                    {
                        // Null for a JSON null, which matches nothing. A non-string token makes
                        // GetString throw.
                        string discriminator = utf8JsonReaderDiscriminator.GetString();

                        // Each branch uses ordinal string equality, so case must match exactly.
                        // Duplicate "kind" properties may fill several locals.
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Each payload deserializes from its own fresh copy positioned at the
                            // opening token, so it sees every property of the object.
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
                            Utf8JsonReader utf8JsonReaderOrigReadOkBoqLineList = utf8JsonReader;
                            readOkBoqLineList = JsonSerializer.Deserialize<ReadOkBoqLineList>(ref utf8JsonReaderOrigReadOkBoqLineList, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The caller's reader must finish on this object's closing token, as System.Text.Json
            // requires of converters, so this loop consumes the rest even after the payload is
            // built.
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
                        // A null "kind" is skipped, leaving the option unset.
                        if (kindRawValue != null)
                        {
                            ReadOutcomeBoqLineList.KindEnum? kindValue = ReadOutcomeBoqLineList.KindEnumFromStringOrDefault(kindRawValue);
                            // KindEnumFromStringOrDefault uses the same four exact strings as the
                            // lookahead, so any value it rejects also filled no payload.
                            if (!kindValue.HasValue)
                                throw new JsonException();

                            kind = new Client.Option<ReadOutcomeBoqLineList.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // An absent or null "kind" ends here with ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeBoqLineList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeBoqLineList.");

            // If several payloads were filled, denied wins over empty, empty over error, and error
            // over ok.
            if (readDenied != null)
                return new ReadOutcomeBoqLineList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeBoqLineList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeBoqLineList(readFailed);

            if (readOkBoqLineList != null)
                return new ReadOutcomeBoqLineList(readOkBoqLineList);

            // Because both passes match the same strings, this is reached only when the matching
            // payload deserialization returned null.
            throw new JsonException();
        }
        /// <summary>
        /// Serializes a <see cref="ReadOutcomeBoqLineList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeBoqLineList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeBoqLineList readOutcomeBoqLineList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Each non-null payload is written by the first registered converter that can convert
            // its runtime type, cast to that payload's converter type. A missing converter makes
            // First throw, and a different converter type makes the cast throw. The order is ok,
            // empty, failed, denied.
            if (readOutcomeBoqLineList.ReadOkBoqLineList != null)
                ((ReadOkBoqLineListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqLineList.ReadOkBoqLineList.GetType()))).WriteProperties(writer, readOutcomeBoqLineList.ReadOkBoqLineList, jsonSerializerOptions);
            if (readOutcomeBoqLineList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqLineList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeBoqLineList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeBoqLineList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqLineList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeBoqLineList.ReadFailed, jsonSerializerOptions);
            if (readOutcomeBoqLineList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeBoqLineList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeBoqLineList.ReadDenied, jsonSerializerOptions);

            WriteProperties(writer, readOutcomeBoqLineList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// WriteProperties for ReadOutcomeBoqLineList.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeBoqLineList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeBoqLineList readOutcomeBoqLineList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
