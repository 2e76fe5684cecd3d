/*
 * Converts WriteOutcomeQueueItem to and from JSON, where one flat object carries a "kind" string
 * that selects which of six payload types it holds. Read scans a copy of the reader for "kind" and
 * deserializes the whole object again as the matching payload type. It then walks the real reader
 * to the end of the object to parse and check "kind" itself. Write opens one object and has each
 * non-null payload's own converter write its properties into it. This puts the payload fields and
 * the wrapper on the same level, so those converters must be registered in the same
 * JsonSerializerOptions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Has no fields; each call works only on its arguments.
    /// </summary>
    public class WriteOutcomeQueueItemJsonConverter : JsonConverter<WriteOutcomeQueueItem>
    {
        /// <summary>
        /// Expects the reader on the opening token and leaves it on the matching closing token, as
        /// the serializer requires of a converter. Example: for {"kind":"locked",...} the scan
        /// deserializes the whole object as WriteLocked, the main pass sets kind to Locked, and the
        /// result wraps that WriteLocked.
        /// </summary>
        public override WriteOutcomeQueueItem Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Direct properties of this object sit one level deeper,
            // which is how a "kind" inside a nested object is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check but has no property names at the next depth, so it
            // ends in the missing-kind ArgumentException below.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeQueueItem.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkQueueItem writeOkQueueItem = default;
            WriteQueued writeQueued = default;

            // Utf8JsonReader is a struct, so this copy can scan ahead for the discriminator while
            // the caller's reader stays on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? localVarDiscriminator = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    if (localVarDiscriminator?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // A fresh copy of the unmoved reader, so the payload type deserializes
                            // the whole object from its opening token, kind included. If kind
                            // appears twice with different known values, more than one payload
                            // gets filled.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkQueueItem = utf8JsonReader;
                            writeOkQueueItem = JsonSerializer.Deserialize<WriteOkQueueItem>(ref utf8JsonReaderWriteOkQueueItem, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }

                    }
                }
            }

            // The real pass, which must consume the object up to its closing token; it is also
            // where kind is parsed and checked.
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
                        // A JSON null gives null here and leaves kind unset. A string outside the
                        // six known values makes the lookup return null and throws JsonException.
                        // A non-string token makes GetString throw.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeQueueItem.KindEnum?>(WriteOutcomeQueueItem.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeQueueItem.");

            // Reached when the object has no direct kind property or its value is null.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeQueueItem.", nameof(kind));

            // Checked in this fixed order, so when duplicate kind entries fill several payloads,
            // the first non-null one here is returned and the others are dropped.
            if (writeBlocked != null)
                return new WriteOutcomeQueueItem(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeQueueItem(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeQueueItem(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeQueueItem(writeLocked);

            if (writeOkQueueItem != null)
                return new WriteOutcomeQueueItem(writeOkQueueItem);

            if (writeQueued != null)
                return new WriteOutcomeQueueItem(writeQueued);

            // Reached only when every payload stayed null even though kind held a known value.
            throw new JsonException();
        }

        /// <summary>
        /// Always writes exactly one object; with every payload null the output is {}.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeQueueItem writeOutcomeQueueItem, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Finds the first registered converter that can handle the payload's runtime type and
            // casts it to that payload's converter type. With no match, First throws
            // InvalidOperationException; if another converter comes first in the list, the cast
            // throws InvalidCastException. Its WriteProperties output goes between the braces
            // opened and closed here.
            if (writeOutcomeQueueItem.WriteOkQueueItem != null)
                ((WriteOkQueueItemJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeQueueItem.WriteOkQueueItem.GetType()))).WriteProperties(writer, writeOutcomeQueueItem.WriteOkQueueItem, jsonSerializerOptions);
            // Every non-null payload is written, in the order ok, queued, locked, blocked, denied,
            // failed.
            if (writeOutcomeQueueItem.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeQueueItem.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeQueueItem.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeQueueItem.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeQueueItem.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeQueueItem.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeQueueItem.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeQueueItem.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeQueueItem.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeQueueItem.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeQueueItem.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeQueueItem.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeQueueItem.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeQueueItem.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeQueueItem.WriteFailed, jsonSerializerOptions);

            // Adds the wrapper's own properties after the payload's, just before the closing
            // brace.
            WriteProperties(writer, writeOutcomeQueueItem, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The body is empty, so the wrapper contributes no fields of its own to the output.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeQueueItem writeOutcomeQueueItem, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
