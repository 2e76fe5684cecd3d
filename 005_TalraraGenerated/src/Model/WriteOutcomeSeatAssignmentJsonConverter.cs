/*
 * Reads and writes WriteOutcomeSeatAssignment, a wrapper that holds one of six write results,
 * chosen by the object's top-level kind string. Reading starts with a lookahead over a copied
 * reader that finds kind and deserializes the whole object as the matching variant. A second pass
 * then moves the caller's reader to the closing token and requires kind to be one of the six
 * strings KindEnumFromStringOrDefault accepts. Writing emits one flat object, delegating the
 * fields of each non-null variant to that variant's converter found in the options' Converters
 * list.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeSeatAssignment" />
    /// </summary>
    public class WriteOutcomeSeatAssignmentJsonConverter : JsonConverter<WriteOutcomeSeatAssignment>
    {
        /// <summary>
        /// Returns a <see cref="WriteOutcomeSeatAssignment" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomeSeatAssignment Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starting depth. Direct members have names at one level deeper, and the matching end
            // token comes back to this depth. For example, an object opened at depth 2 has member
            // names at depth 3 and closes at depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start is rejected with JsonException before
            // reading begins.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            // Remembered so each loop ends only on the end token of the same container type.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Set only by the second pass, once a non-null kind string parses; the checks after
            // the loops test whether that happened.
            Option<WriteOutcomeSeatAssignment.KindEnum?> kind = default;
            // Filled during the lookahead. A single kind member sets at most one of these, while
            // repeated kind members can set several, and the return sequence at the end picks
            // among them.
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkSeatAssignment? writeOkSeatAssignment = default;
            WriteQueued? writeQueued = default;

            // Copying the struct reader copies its position, so the lookahead can run to the end
            // while the caller's reader still sits on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminatorOnly = utf8JsonReader;
            while (utf8JsonReaderDiscriminatorOnly.Read())
            {
                // Only the end token at the starting depth stops the scan; closings of nested
                // containers are deeper.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminatorOnly.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminatorOnly.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminatorOnly.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminatorOnly.CurrentDepth)
                    break;

                // The depth test restricts the search to this object's own members, so a kind
                // nested inside a child object is not used.
                if (utf8JsonReaderDiscriminatorOnly.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminatorOnly.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReaderDiscriminatorOnly.GetString();
                    // Steps to the member's value; if that value is a container, the scan
                    // continues through it, but its inner names fail the depth test.
                    utf8JsonReaderDiscriminatorOnly.Read();

                    if (localVarJsonPropertyName == "kind")
                    {
                        // GetString gives null for a JSON null and throws
                        // InvalidOperationException for numbers, booleans, objects and arrays, so
                        // a numeric kind ends Read with that exception.
                        string? discriminator = utf8JsonReaderDiscriminatorOnly.GetString();
                        // Comparison is ordinal and case-sensitive: "Blocked" fills no slot and
                        // later fails the enum parse, which uses the same exact-match comparison.
                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // A separate copy at the opening token, so the variant reads the
                            // entire object while neither the lookahead nor the caller's reader
                            // moves.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions)!;
                        }
                        // The wire value "error" selects WriteFailed; these six strings are
                        // exactly the ones KindEnumFromStringOrDefault maps.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkSeatAssignment = utf8JsonReader;
                            // The variant is deserialized with the same options, so its registered
                            // converter decides its fields; any exception it throws ends Read.
                            writeOkSeatAssignment = JsonSerializer.Deserialize<WriteOkSeatAssignment>(ref utf8JsonReaderWriteOkSeatAssignment, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Second pass on the caller's reader. It must reach this object's closing token,
            // because System.Text.Json rejects a converter that leaves the reader anywhere else.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same direct-member test as in the lookahead.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Only kind is handled; other members, already consumed by the variant in the
                    // lookahead, are passed over.
                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // A JSON null yields null, so kind stays unassigned and {"kind": null}
                            // fails the required check below.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                // Each kind parses here, so only a payload whose kind names no
                                // variant throws JsonException.
                                WriteOutcomeSeatAssignment.KindEnum? value = WriteOutcomeSeatAssignment.KindEnumFromStringOrDefault(kindRawValue);
                                if (value == null)
                                    throw new JsonException();

                                // With repeated kind members each one is parsed, and the last one
                                // read is the value kept here.
                                kind = new Option<WriteOutcomeSeatAssignment.KindEnum?>(value);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }


            // No usable kind ends here with ArgumentException rather than JsonException. That
            // covers {} and every array input, whose element members are too deep to pass the
            // member test.
            if (kind.IsSet == false)
            {
                throw new ArgumentException("Property is required for class WriteOutcomeSeatAssignment.", nameof(kind));
            }

            if (kind.IsSet && kind.Value == null)
            {
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeSeatAssignment.");
            }

            // The result is picked in the order blocked, denied, error, locked, ok, queued. For
            // example, with "kind":"ok" followed by "kind":"queued", both variants are
            // deserialized and the ok one is returned, even though kind ends up as Queued.
            if (writeBlocked != null)
                return new WriteOutcomeSeatAssignment(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeSeatAssignment(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeSeatAssignment(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeSeatAssignment(writeLocked);

            if (writeOkSeatAssignment != null)
                return new WriteOutcomeSeatAssignment(writeOkSeatAssignment);

            if (writeQueued != null)
                return new WriteOutcomeSeatAssignment(writeQueued);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeSeatAssignment" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeSeatAssignment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeSeatAssignment writeOutcomeSeatAssignment, JsonSerializerOptions jsonSerializerOptions)
        {
            // The variant's fields are written directly into this object, with no wrapping
            // property, which matches the flat shape Read expects.
            writer.WriteStartObject();

            // Every non-null variant contributes, in the order ok, queued, locked, blocked,
            // denied, failed, which differs from Read's order. With none set, the output is {}.
            if (writeOutcomeSeatAssignment.WriteOkSeatAssignment != null)
            {
                // Uses the first entry in Converters whose CanConvert accepts the variant's
                // runtime type. If none does, First throws InvalidOperationException; if the first
                // match is another converter type, the cast throws InvalidCastException.
                WriteOkSeatAssignmentJsonConverter converter = (WriteOkSeatAssignmentJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeSeatAssignment.WriteOkSeatAssignment.GetType()));
                // WriteProperties writes only the members, so they land inside the braces written
                // here.
                converter.WriteProperties(writer, writeOutcomeSeatAssignment.WriteOkSeatAssignment, jsonSerializerOptions);
            }

            if (writeOutcomeSeatAssignment.WriteQueued != null)
            {
                WriteQueuedJsonConverter converter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeSeatAssignment.WriteQueued.GetType()));
                converter.WriteProperties(writer, writeOutcomeSeatAssignment.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomeSeatAssignment.WriteLocked != null)
            {
                WriteLockedJsonConverter converter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeSeatAssignment.WriteLocked.GetType()));
                converter.WriteProperties(writer, writeOutcomeSeatAssignment.WriteLocked, jsonSerializerOptions);
            }

            if (writeOutcomeSeatAssignment.WriteBlocked != null)
            {
                WriteBlockedJsonConverter converter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeSeatAssignment.WriteBlocked.GetType()));
                converter.WriteProperties(writer, writeOutcomeSeatAssignment.WriteBlocked, jsonSerializerOptions);
            }

            if (writeOutcomeSeatAssignment.WriteDenied != null)
            {
                WriteDeniedJsonConverter converter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeSeatAssignment.WriteDenied.GetType()));
                converter.WriteProperties(writer, writeOutcomeSeatAssignment.WriteDenied, jsonSerializerOptions);
            }

            if (writeOutcomeSeatAssignment.WriteFailed != null)
            {
                WriteFailedJsonConverter converter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeSeatAssignment.WriteFailed.GetType()));
                converter.WriteProperties(writer, writeOutcomeSeatAssignment.WriteFailed, jsonSerializerOptions);
            }

            // The body of this type's WriteProperties is empty, so nothing is added before the
            // object is closed.
            WriteProperties(writer, writeOutcomeSeatAssignment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeSeatAssignment" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeSeatAssignment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeSeatAssignment writeOutcomeSeatAssignment, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
