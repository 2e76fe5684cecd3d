/*
 * Reads and writes a ReadOutcomeAttachment as one JSON object whose string property "kind" selects
 * which of four payload types it carries. Read scans the object twice. First a lookahead copy of
 * the reader finds "kind" and deserializes the whole object from its start as the matching
 * payload. Then the caller's reader is walked to the closing token while "kind" is parsed into the
 * enum and checked. Write opens one object and has the payload's own converter, found in the
 * serializer options, write that payload's properties straight into it.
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
    /// A Json converter for type <see cref="ReadOutcomeAttachment"/>
    /// </summary>
    public class ReadOutcomeAttachmentJsonConverter : JsonConverter<ReadOutcomeAttachment>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeAttachment"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override ReadOutcomeAttachment Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token, and the object's own properties sit one
            // level deeper. For example, an object that opens at depth 0 has its properties at
            // depth 1 and its closing brace back at depth 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeAttachment.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkAttachment readOkAttachment = null;

            // Utf8JsonReader is a struct, so this assignment makes an independent cursor. The
            // lookahead can read ahead while the caller's reader stays on the opening token, where
            // the payload copies below and the second pass need it.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only direct children count, so a "kind" inside a nested value is ignored. After
                // Read, the reader sits on the property's value.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName == "kind")
                    {
                        // A JSON null gives null here and matches no branch below. A number or
                        // other non-string value makes GetString throw.
                        string discriminator = utf8JsonReaderDiscriminator.GetString();

                        // Matching is ordinal and case-sensitive, so "Denied" fills nothing. A
                        // repeated "kind" can fill more than one local.
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // A new copy of the untouched reader starts on the opening token. The
                            // payload type is therefore deserialized from the whole object, "kind"
                            // included.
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
                            Utf8JsonReader utf8JsonReaderOrigReadOkAttachment = utf8JsonReader;
                            readOkAttachment = JsonSerializer.Deserialize<ReadOkAttachment>(ref utf8JsonReaderOrigReadOkAttachment, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This second pass runs on the caller's reader. A converter must leave the reader on
            // the last token of its value, so the loop runs to the matching close even though the
            // payload is already built.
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
                        // A JSON null leaves kind unset, which turns into the missing-property
                        // error below.
                        if (kindRawValue != null)
                        {
                            ReadOutcomeAttachment.KindEnum? kindValue = ReadOutcomeAttachment.KindEnumFromStringOrDefault(kindRawValue);
                            // A kind string the enum parser does not recognise is rejected here,
                            // even though the first pass simply filled nothing for it.
                            if (!kindValue.HasValue)
                                throw new JsonException();

                            kind = new Client.Option<ReadOutcomeAttachment.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // A missing "kind" throws ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeAttachment.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeAttachment.");

            // When several payloads were filled, the precedence is denied, then empty, then error,
            // then ok. For {"kind":"error", ...} only readFailed is set, and it becomes the single
            // payload.
            if (readDenied != null)
                return new ReadOutcomeAttachment(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeAttachment(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeAttachment(readFailed);

            if (readOkAttachment != null)
                return new ReadOutcomeAttachment(readOkAttachment);

            throw new JsonException();
        }
        /// <summary>
        /// Serializes a <see cref="ReadOutcomeAttachment"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeAttachment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeAttachment readOutcomeAttachment, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Takes the first converter in the options whose CanConvert accepts the payload's
            // runtime type and casts it to the payload's converter type. First throws
            // InvalidOperationException if no converter matches, and the cast throws
            // InvalidCastException if another converter matches first. Non-null payloads are
            // written in the order ok, empty, failed, denied, all into the same object.
            if (readOutcomeAttachment.ReadOkAttachment != null)
                ((ReadOkAttachmentJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAttachment.ReadOkAttachment.GetType()))).WriteProperties(writer, readOutcomeAttachment.ReadOkAttachment, jsonSerializerOptions);
            if (readOutcomeAttachment.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAttachment.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeAttachment.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeAttachment.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAttachment.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeAttachment.ReadFailed, jsonSerializerOptions);
            if (readOutcomeAttachment.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAttachment.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeAttachment.ReadDenied, jsonSerializerOptions);

            WriteProperties(writer, readOutcomeAttachment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// WriteProperties for ReadOutcomeAttachment.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeAttachment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeAttachment readOutcomeAttachment, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
