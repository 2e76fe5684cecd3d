/*
 * Turns the JSON for an attachment write outcome into a WriteOutcomeAttachment wrapper that holds
 * one of six variant objects, and writes such a wrapper back out. Reading makes two passes over
 * the same object. First, a copied reader finds the top-level "kind" string and, when it matches a
 * variant, deserializes the whole object as that variant from a second copy. Then the caller's
 * reader walks the object again to decode "kind" into the enum and to end on the closing token.
 * Writing opens one object and has the registered converter of each non-null variant emit that
 * variant's fields inline.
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
    /// Write looks up the variant converters in the options it is given, so each variant it writes
    /// needs its converter in that same list.
    /// </summary>
    public class WriteOutcomeAttachmentJsonConverter : JsonConverter<WriteOutcomeAttachment>
    {
        public WriteOutcomeAttachmentJsonConverter()
        {
        }

        /// <summary>
        /// Expects the reader on the opening token of the value and leaves it on the matching
        /// closing token; the result wraps the variant chosen by the "kind" property.
        /// </summary>
        public override WriteOutcomeAttachment Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; direct properties sit one level deeper. For
            // {"kind":"ok","data":{"x":1}} read at the top, currentDepth is 0, "kind" and "data"
            // are at depth 1 and "x" is at depth 2, so only the first two are examined.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A string, number or literal token here is rejected before any reading.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Tells the loops whether to stop on EndObject or EndArray. Inside an array no
            // property name sits directly below the start, so kind stays unset and the
            // required-property check below throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A default Option has IsSet false, which lets the check after the loops tell an
            // absent "kind" apart from a decoded one.
            Option<WriteOutcomeAttachment.KindEnum?> kind = default;

            // Candidates for the six variants. The discriminator pass fills only the one whose
            // string matches, unless "kind" occurs more than once.
            WriteBlocked writeBlocked = null;
            WriteDenied writeDenied = null;
            WriteFailed writeFailed = null;
            WriteLocked writeLocked = null;
            WriteOkAttachment writeOkAttachment = null;
            WriteQueued writeQueued = null;

            // Utf8JsonReader is a struct, so this copy scans ahead while the caller's reader stays
            // on the opening token, for the second pass and for the variant copies below.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Ends the scan at the closing token at the starting depth; the closing token of a
                // nested object is deeper and does not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only properties directly inside this object count; a "kind" inside a nested
                // object has a greater depth and is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string localVarJsonPropertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves from the property name to its value token.
                    utf8JsonReaderDiscriminator.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // GetString returns null for a JSON null, which the null-conditional
                            // tests below treat as no match. A number or object value here makes
                            // GetString throw InvalidOperationException.
                            string discriminator = utf8JsonReaderDiscriminator.GetString();
                            // string.Equals is ordinal and case-sensitive, so "Blocked" matches no
                            // variant.
                            if (discriminator?.Equals("blocked") ?? false)
                            {
                                // A fresh copy taken at the opening token, so the variant's own
                                // deserialization sees the whole object, including "kind" and
                                // every other field.
                                Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                            }
                            if (discriminator?.Equals("denied") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                            }
                            // The wire value "error" selects the WriteFailed variant.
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
                                Utf8JsonReader utf8JsonReaderWriteOkAttachment = utf8JsonReader;
                                writeOkAttachment = JsonSerializer.Deserialize<WriteOkAttachment>(ref utf8JsonReaderWriteOkAttachment, jsonSerializerOptions);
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

            // Second pass on the caller's reader. It must stop on the closing token at the
            // starting depth, because a JsonConverter Read has to leave the reader on the last
            // token of its value.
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
                                // A JSON null leaves kind unset, so it ends in the
                                // required-property ArgumentException rather than a JsonException.
                                string kindRawValue = utf8JsonReader.GetString();
                                if (kindRawValue != null)
                                {
                                    WriteOutcomeAttachment.KindEnum? kindDecoded = WriteOutcomeAttachment.KindEnumFromStringOrDefault(kindRawValue);
                                    // A string that the enum lookup does not recognize comes back
                                    // as null and becomes a JsonException here.
                                    kind = kindDecoded != null
                                        ? new Option<WriteOutcomeAttachment.KindEnum?>(kindDecoded)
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
                throw new ArgumentException("Property is required for class WriteOutcomeAttachment.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeAttachment.");

            // The candidates are checked in a fixed order. If "kind" appeared twice, for example
            // "denied" and then "blocked", both candidates are filled and the WriteBlocked one is
            // returned.
            if (writeBlocked != null)
                return new WriteOutcomeAttachment(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeAttachment(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeAttachment(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeAttachment(writeLocked);

            if (writeOkAttachment != null)
                return new WriteOutcomeAttachment(writeOkAttachment);

            if (writeQueued != null)
                return new WriteOutcomeAttachment(writeQueued);

            // Reached when "kind" decoded but the discriminator pass filled none of the six
            // candidates.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeAttachment"/>.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/></param>
        /// <param name="writeOutcomeAttachment">The instance to serialize.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeAttachment writeOutcomeAttachment, JsonSerializerOptions jsonSerializerOptions)
        {
            // The variant fields and the wrapper's own fields all go into this one object; no
            // property name for the wrapper is written.
            writer.WriteStartObject();

            // Each non-null variant is written in turn, in the order ok, queued, locked, blocked,
            // denied, failed, all into the same object.
            if (writeOutcomeAttachment.WriteOkAttachment != null)
            {
                // First takes the earliest converter in the options list whose CanConvert accepts
                // the runtime type. It throws InvalidOperationException if there is none, and the
                // cast throws InvalidCastException if that converter is not a
                // WriteOkAttachmentJsonConverter.
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeAttachment.WriteOkAttachment.GetType()));
                ((WriteOkAttachmentJsonConverter)converter1).WriteProperties(writer, writeOutcomeAttachment.WriteOkAttachment, jsonSerializerOptions);
            }
            if (writeOutcomeAttachment.WriteQueued != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeAttachment.WriteQueued.GetType()));
                ((WriteQueuedJsonConverter)converter1).WriteProperties(writer, writeOutcomeAttachment.WriteQueued, jsonSerializerOptions);
            }
            if (writeOutcomeAttachment.WriteLocked != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeAttachment.WriteLocked.GetType()));
                ((WriteLockedJsonConverter)converter1).WriteProperties(writer, writeOutcomeAttachment.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeAttachment.WriteBlocked != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeAttachment.WriteBlocked.GetType()));
                ((WriteBlockedJsonConverter)converter1).WriteProperties(writer, writeOutcomeAttachment.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeAttachment.WriteDenied != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeAttachment.WriteDenied.GetType()));
                ((WriteDeniedJsonConverter)converter1).WriteProperties(writer, writeOutcomeAttachment.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeAttachment.WriteFailed != null)
            {
                JsonConverter converter1 = jsonSerializerOptions.Converters.First((JsonConverter c) => c.CanConvert(writeOutcomeAttachment.WriteFailed.GetType()));
                ((WriteFailedJsonConverter)converter1).WriteProperties(writer, writeOutcomeAttachment.WriteFailed, jsonSerializerOptions);
            }
            // This converter's WriteProperties has an empty body, so the object holds only the
            // fields that the variant converters emitted.
            WriteProperties(writer, writeOutcomeAttachment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeAttachment"/>.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/></param>
        /// <param name="writeOutcomeAttachment">The instance to serialize.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeAttachment writeOutcomeAttachment, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
