/*
 * Reads a bill-of-quantities line write outcome from JSON into a WriteOutcomeBoqLine that wraps
 * one of six variants, and writes such a wrapper back. A peeking copy of the reader finds the
 * top-level "kind" string and deserializes the full object as the matching variant from another
 * copy taken at the start. The caller's reader then walks the same object again, decodes "kind"
 * through WriteOutcomeBoqLine.KindEnumFromStringOrDefault and finishes on the closing token.
 * Serialization opens one object and lets the registered converter of each non-null variant write
 * that variant's fields straight into it.
 */
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Write finds the variant converters in the options passed to it, so each variant it writes
    /// needs its converter in that list.
    /// </summary>
    public class WriteOutcomeBoqLineJsonConverter : JsonConverter<WriteOutcomeBoqLine>
    {
        public WriteOutcomeBoqLineJsonConverter()
        {
        }

        /// <summary>
        /// Starts on the value's opening token and returns with the reader on its matching closing
        /// token, wrapping whichever variant "kind" selected.
        /// </summary>
        public override WriteOutcomeBoqLine Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Direct properties of the object are exactly one level below this depth. With the
            // object at depth 2 inside some document, its own property names report depth 3, and
            // the fields of any nested object report 4 or more.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; any scalar token throws at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Selects whether EndObject or EndArray ends the loops. An array has no property names
            // one level below it, so kind stays unset and the required check throws
            // ArgumentException.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Remains unset (IsSet false) until a non-null "kind" string decodes to an enum
            // member.
            Option<WriteOutcomeBoqLine.KindEnum?> kind = default;

            // At most one candidate is filled for a single "kind"; each extra "kind" property can
            // fill another.
            WriteBlocked writeBlocked = null;
            WriteDenied writeDenied = null;
            WriteFailed writeFailed = null;
            WriteLocked writeLocked = null;
            WriteOkBoqLine writeOkBoqLine = null;
            WriteQueued writeQueued = null;

            // A copy of the struct reader does the look-ahead, so the caller's reader is not
            // moved.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Stops at the closing token at the starting depth; deeper closing tokens belong
                // to nested values.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Limits the match to this object's own properties; a "kind" inside a nested
                // object is skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string localVarJsonPropertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps from the name to the value.
                    utf8JsonReaderDiscriminator.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // A JSON null gives null here and matches no branch; a non-string
                            // value such as 5 makes GetString throw InvalidOperationException.
                            string discriminator = utf8JsonReaderDiscriminator.GetString();
                            if (discriminator?.Equals("blocked") ?? false)
                            {
                                // Each variant is read from its own copy positioned at the opening
                                // token, so the variant converter receives the complete object.
                                Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                            }
                            if (discriminator?.Equals("denied") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                            }
                            // "error" selects WriteFailed.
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
                            // "ok" selects the WriteOkBoqLine variant.
                            if (discriminator?.Equals("ok") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderWriteOkBoqLine = utf8JsonReader;
                                writeOkBoqLine = JsonSerializer.Deserialize<WriteOkBoqLine>(ref utf8JsonReaderWriteOkBoqLine, jsonSerializerOptions);
                            }
                            if (discriminator?.Equals("queued") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                                writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The real reader must end on the closing token at the starting depth, which is where
            // System.Text.Json expects a converter's Read to stop.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                            case "kind":
                                // When the value is a JSON null, kind is left unset and the
                                // required-property check below throws ArgumentException.
                                string kindRawValue = utf8JsonReader.GetString();
                                if (kindRawValue != null)
                                {
                                    // Accepts only error, ok, queued, locked, blocked and denied,
                                    // compared ordinally. Any other string yields null and the
                                    // next statement throws JsonException, so "Queued" fails here.
                                    WriteOutcomeBoqLine.KindEnum? kindDecoded = WriteOutcomeBoqLine.KindEnumFromStringOrDefault(kindRawValue);
                                    kind = kindDecoded != null
                                        ? new Option<WriteOutcomeBoqLine.KindEnum?>(kindDecoded)
                                        : throw new JsonException();
                                }
                                break;
                            default:
                                break;
                        }
                }
            }

            // check if  was set for any of the polymorphic types
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeBoqLine.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeBoqLine.");

            // The order fixes which candidate wins when more than one was filled: blocked, denied,
            // failed, locked, ok, then queued.
            if (writeBlocked != null)
                return new WriteOutcomeBoqLine(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeBoqLine(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeBoqLine(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeBoqLine(writeLocked);

            if (writeOkBoqLine != null)
                return new WriteOutcomeBoqLine(writeOkBoqLine);

            if (writeQueued != null)
                return new WriteOutcomeBoqLine(writeQueued);

            // Thrown when kind decoded but the first pass left every candidate null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeBoqLine"/>.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/></param>
        /// <param name="writeOutcomeBoqLine">The instance to serialize.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeBoqLine writeOutcomeBoqLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // All output goes into this single object; the wrapper adds no property name of its
            // own.
            writer.WriteStartObject();

            // Every non-null variant writes its fields into the same object, in the order ok,
            // queued, locked, blocked, denied, failed.
            if (writeOutcomeBoqLine.WriteOkBoqLine != null)
            {
                // Picks the first converter in the options whose CanConvert accepts the runtime
                // type. LINQ First throws InvalidOperationException when none does, and the cast
                // throws InvalidCastException unless it is a WriteOkBoqLineJsonConverter.
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeBoqLine.WriteOkBoqLine.GetType()));
                ((WriteOkBoqLineJsonConverter)converter1).WriteProperties(writer, writeOutcomeBoqLine.WriteOkBoqLine, jsonSerializerOptions);
            }
            if (writeOutcomeBoqLine.WriteQueued != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeBoqLine.WriteQueued.GetType()));
                ((WriteQueuedJsonConverter)converter1).WriteProperties(writer, writeOutcomeBoqLine.WriteQueued, jsonSerializerOptions);
            }
            if (writeOutcomeBoqLine.WriteLocked != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeBoqLine.WriteLocked.GetType()));
                ((WriteLockedJsonConverter)converter1).WriteProperties(writer, writeOutcomeBoqLine.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeBoqLine.WriteBlocked != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeBoqLine.WriteBlocked.GetType()));
                ((WriteBlockedJsonConverter)converter1).WriteProperties(writer, writeOutcomeBoqLine.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeBoqLine.WriteDenied != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeBoqLine.WriteDenied.GetType()));
                ((WriteDeniedJsonConverter)converter1).WriteProperties(writer, writeOutcomeBoqLine.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeBoqLine.WriteFailed != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeBoqLine.WriteFailed.GetType()));
                ((WriteFailedJsonConverter)converter1).WriteProperties(writer, writeOutcomeBoqLine.WriteFailed, jsonSerializerOptions);
            }
            // The wrapper's WriteProperties body is empty, so the object ends up with only the
            // variant fields.
            WriteProperties(writer, writeOutcomeBoqLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeBoqLine"/>.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/></param>
        /// <param name="writeOutcomeBoqLine">The instance to serialize.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeBoqLine writeOutcomeBoqLine, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
