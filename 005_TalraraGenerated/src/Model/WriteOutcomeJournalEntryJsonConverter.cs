/*
 * Turns JSON into a WriteOutcomeJournalEntry and back, picking one of six variant types by the
 * string in the object's top-level "kind" property. Read first scans a copy of the reader for
 * "kind", leaving the caller's reader in place. It deserializes the chosen variant from another
 * copy that still sits on the opening token, so the variant sees the whole object. A second pass
 * then moves the real reader to the matching closing token and checks that "kind" names a known
 * value. Write opens one object and has each set variant's converter write its properties inside
 * it.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeJournalEntry" />
    /// </summary>
    public class WriteOutcomeJournalEntryJsonConverter : JsonConverter<WriteOutcomeJournalEntry>
    {

        /// <summary>
        /// The method called to read and parse a JSON payload into an instance of type WriteOutcomeJournalEntry
        /// </summary>
        /// <param name="utf8JsonReader"><see cref="Utf8JsonReader"/>.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        /// <returns>A new <see cref="WriteOutcomeJournalEntry" />.</returns>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomeJournalEntry Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: a property belongs to this object only at one level
            // deeper, and the closing token is the one back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A string, number, boolean or null as the value ends here with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so both loops know whether to stop at EndObject or EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Starts at its default and gets a value only in the second pass, when a top-level
            // "kind" string names a known member.
            Client.Option<WriteOutcomeJournalEntry.KindEnum?> kind = default;
            // Which of these six variants becomes non-null is decided by the "kind" text in the
            // first pass; the others stay null.
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkJournalEntry writeOkJournalEntry = default;
            WriteQueued writeQueued = default;

            // Utf8JsonReader is a struct, so this copies the position; reading the copy leaves
            // utf8JsonReader on the start token for the variant copies and the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // The depth check skips names inside nested values: with the start token at depth
                // 0, only names at depth 1 count, so a "kind" inside a child object is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();
                    // Moves onto the property's value; if that is a nested object, the loop walks
                    // past its tokens and the depth checks keep them out.
                    utf8JsonReaderDiscriminator.Read();

                    // The scan goes on after a match, so a second top-level "kind" with different
                    // text fills a second variant; the return order below then decides which one
                    // is used.
                    if (discriminator?.Equals("kind") == true)
                    {
                        // GetString gives null for a JSON null and throws
                        // InvalidOperationException for a number, boolean, object or array.
                        var deserializedKind = utf8JsonReaderDiscriminator.GetString();
                        // Each branch copies the reader still on the start token, so the variant's
                        // deserializer gets the whole object, "kind" included.
                        if (deserializedKind?.Equals("blocked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (deserializedKind?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        // The kind "error" maps to WriteFailed.
                        if (deserializedKind?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (deserializedKind?.Equals("locked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        // For {"kind":"ok", ...} only this branch runs, giving writeOkJournalEntry
                        // a value and leaving the other five null.
                        if (deserializedKind?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkJournalEntry = utf8JsonReader;
                            writeOkJournalEntry = JsonSerializer.Deserialize<WriteOkJournalEntry>(ref utf8JsonReaderWriteOkJournalEntry, jsonSerializerOptions);
                        }

                        if (deserializedKind?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass advances the caller's reader itself, which has to end on the matching
            // closing token so the serializer can go on after this value.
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

                    switch(propertyName)
                    {
                        case "kind":
                            // A JSON null yields null here and leaves kind without a value, which
                            // fails the required check below.
                            var kindRawValue = utf8JsonReader.GetString();
                            // Text that names no member, such as "pending", makes
                            // KindEnumFromStringOrDefault return null, and the ?? turns that into
                            // a JsonException.
                            if (kindRawValue != null)
                                kind = new Client.Option<WriteOutcomeJournalEntry.KindEnum?>(WriteOutcomeJournalEntry.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // An object with no top-level "kind", or with "kind": null, ends here with
            // ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeJournalEntry.", nameof(kind));

            // Rejects a kind that is marked set but holds no value.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeJournalEntry.");

            // Checked in the order blocked, denied, failed, locked, ok, queued, and the first
            // non-null variant is wrapped; with a single "kind" only one can be non-null.
            if (writeBlocked != null)
                return new WriteOutcomeJournalEntry(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeJournalEntry(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeJournalEntry(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeJournalEntry(writeLocked);

            if (writeOkJournalEntry != null)
                return new WriteOutcomeJournalEntry(writeOkJournalEntry);

            if (writeQueued != null)
                return new WriteOutcomeJournalEntry(writeQueued);

            // Reached when every variant is still null after the first pass.
            throw new JsonException();
        }

        /// <summary>
        /// The method called to serialize <see cref="WriteOutcomeJournalEntry"/> to JSON.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/>.</param>
        /// <param name="writeOutcomeJournalEntry">The <see cref="WriteOutcomeJournalEntry"/>.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeJournalEntry writeOutcomeJournalEntry, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object is opened and all variant properties go inside it, so the output is
            // flat, not nested under a variant name.
            writer.WriteStartObject();

            // Takes the first registered converter whose CanConvert accepts the runtime type and
            // casts it; First throws InvalidOperationException when none is registered, and the
            // cast throws InvalidCastException when another converter matches first.
            if (writeOutcomeJournalEntry.WriteOkJournalEntry != null)
             ((WriteOkJournalEntryJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeJournalEntry.WriteOkJournalEntry.GetType()))).WriteProperties(writer, writeOutcomeJournalEntry.WriteOkJournalEntry, jsonSerializerOptions);
            // Each non-null field is written in turn; the constructors set one, but the public
            // setters allow more, and then all their properties land in the same object.
            if (writeOutcomeJournalEntry.WriteQueued != null)
             ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeJournalEntry.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeJournalEntry.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeJournalEntry.WriteLocked != null)
             ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeJournalEntry.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeJournalEntry.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeJournalEntry.WriteBlocked != null)
             ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeJournalEntry.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeJournalEntry.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeJournalEntry.WriteDenied != null)
             ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeJournalEntry.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeJournalEntry.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeJournalEntry.WriteFailed != null)
             ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeJournalEntry.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeJournalEntry.WriteFailed, jsonSerializerOptions);

            // Writes nothing, since this class's WriteProperties below has an empty body.
            WriteProperties(writer, writeOutcomeJournalEntry, jsonSerializerOptions);

            // Closes the object opened at the start, after every variant has written into it.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeJournalEntry"/>
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/></param>
        /// <param name="writeOutcomeJournalEntry">The <see cref="WriteOutcomeJournalEntry"/>.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeJournalEntry writeOutcomeJournalEntry, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
