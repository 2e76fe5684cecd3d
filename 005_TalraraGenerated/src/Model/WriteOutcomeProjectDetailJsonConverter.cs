/*
 * Reads and writes the JSON form of a project-detail write outcome, a union carrying one of six
 * variant objects. Reading happens in two passes. A copy of the reader locates the top-level
 * "kind" and deserializes the full object into the variant it names. Then the caller's reader is
 * advanced to the closing token while kind is checked for presence and a known value. Writing
 * produces a single object into which each non-null variant's converter emits its properties, so
 * the serializer options must hold those variant converters.
 */
#nullable enable

using Talrara.Generated.Client;
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeProjectDetail" />
    /// </summary>
    public class WriteOutcomeProjectDetailJsonConverter : JsonConverter<WriteOutcomeProjectDetail>
    {
        /// <summary>
        /// Returns a <see cref="WriteOutcomeProjectDetail" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <returns>A <see cref="WriteOutcomeProjectDetail" /></returns>
        public override WriteOutcomeProjectDetail Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token; the loops treat a token at this depth as the closing one
            // and a name at this depth plus one as a direct property, e.g. start at 0, property
            // names at 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start is rejected at once; arrays get past
            // here but hold no property names at depth+1, so they fail later for missing kind.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Lets each loop break only on the end token of the same kind as the start, ignoring
            // ends of nested values.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Assigned only in the second pass and only from a non-null string, so an absent or
            // null kind leaves it unset.
            Option<WriteOutcomeProjectDetail.KindEnum?> kind = default;
            // Candidate results, one per variant; the first pass fills whichever the kind value
            // names.
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkProjectDetail? writeOkProjectDetail = default;
            WriteQueued? writeQueued = default;

            // Copying the struct reader lets this pass look ahead without moving the caller's
            // reader, which the variant deserializers and the second pass both need at the start
            // token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Restricts the search to properties directly on this object; a "kind" inside a
                // nested value sits deeper and is skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Advances from the property name to its value before reading it.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {

                        // A null or unrecognised kind matches no case and fills no slot, leaving
                        // the second pass to raise the error.
                        switch (utf8JsonReaderDiscriminator.GetString())
                        {
                            case "blocked":
                                // Copies the outer reader, not the discriminator reader, so
                                // WriteBlocked is deserialized from the opening brace over the
                                // whole object.
                                Utf8JsonReader writeBlockedUtf8JsonReader = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref writeBlockedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "denied":
                                Utf8JsonReader writeDeniedUtf8JsonReader = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref writeDeniedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            // WriteFailed is chosen for the "error" kind, the same string
                            // KindEnum.Error stands for.
                            case "error":
                                Utf8JsonReader writeFailedUtf8JsonReader = utf8JsonReader;
                                writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref writeFailedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "locked":
                                Utf8JsonReader writeLockedUtf8JsonReader = utf8JsonReader;
                                writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref writeLockedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "ok":
                                // For kind "ok" the success variant is WriteOkProjectDetail, the
                                // one slot that differs from the shared write variants.
                                Utf8JsonReader writeOkProjectDetailUtf8JsonReader = utf8JsonReader;
                                writeOkProjectDetail = JsonSerializer.Deserialize<WriteOkProjectDetail>(ref writeOkProjectDetailUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "queued":
                                Utf8JsonReader writeQueuedUtf8JsonReader = utf8JsonReader;
                                writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref writeQueuedUtf8JsonReader, jsonSerializerOptions);
                                break;
                        }
                    }
                }
            }

            // Moves the caller's reader to the end of this value, so it is left on the matching
            // closing token when Read returns.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties are considered, matching the first pass's depth rule.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString gives null for a JSON null value, which skips the
                            // assignment and leaves kind unset.
                            string? kindRawValue = utf8JsonReader.GetString();
                            // An unknown kind string makes KindEnumFromStringOrDefault return
                            // null, and the throw expression turns that into JsonException.
                            if (kindRawValue != null)
                                kind = new Option<WriteOutcomeProjectDetail.KindEnum?>(WriteOutcomeProjectDetail.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Input without a usable kind, such as {} or any array, throws ArgumentException here.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeProjectDetail.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectDetail.");

            // When a repeated kind filled more than one slot, this chain returns the first
            // non-null of blocked, denied, failed, locked, ok, queued.
            if (writeBlocked != null)
                return new WriteOutcomeProjectDetail(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeProjectDetail(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeProjectDetail(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeProjectDetail(writeLocked);

            if (writeOkProjectDetail != null)
                return new WriteOutcomeProjectDetail(writeOkProjectDetail);

            if (writeQueued != null)
                return new WriteOutcomeProjectDetail(writeQueued);

            // Only reached when the matched variant deserialized to null, leaving every slot empty
            // despite a valid kind.
            throw new JsonException();
        }

        /// <summary>
        /// Writes a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeProjectDetail writeOutcomeProjectDetail, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starts the single object that all variant properties are written into.
            writer.WriteStartObject();

            // Resolves the variant's converter as the first entry in the options whose CanConvert
            // accepts the runtime type, then casts it; if none exists First throws, and a
            // mismatched converter type fails the cast.
            if (writeOutcomeProjectDetail.WriteOkProjectDetail != null)
                ((WriteOkProjectDetailJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDetail.WriteOkProjectDetail.GetType()))).WriteProperties(writer, writeOutcomeProjectDetail.WriteOkProjectDetail, jsonSerializerOptions);
            // Each check is independent, so every non-null variant adds its properties to the same
            // object in the order written here.
            if (writeOutcomeProjectDetail.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDetail.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeProjectDetail.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeProjectDetail.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDetail.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeProjectDetail.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeProjectDetail.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDetail.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeProjectDetail.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeProjectDetail.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDetail.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeProjectDetail.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeProjectDetail.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDetail.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeProjectDetail.WriteFailed, jsonSerializerOptions);

            // Writes this union's own properties, which is nothing here because the method body
            // below is empty.
            WriteProperties(writer, writeOutcomeProjectDetail, jsonSerializerOptions);
            // Ends the object begun at the top of Write.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeProjectDetail" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeProjectDetail writeOutcomeProjectDetail, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
