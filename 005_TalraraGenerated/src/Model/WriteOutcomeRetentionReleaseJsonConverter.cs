/*
 * Turns a JSON object into a WriteOutcomeRetentionRelease that holds one variant, chosen by the
 * string in the object's top-level kind property, and writes such a value back out. Read makes two
 * passes. First, a copy of the reader scans ahead for kind and deserializes the whole object as
 * the matching variant type, starting from another copy placed at the opening token. Then the
 * caller's reader walks to the closing token and checks that kind maps to an enum value. Write
 * opens a single object and lets each non-null variant's own converter, taken from the options'
 * Converters list, write its fields inline.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeRetentionRelease" />
    /// </summary>
    public class WriteOutcomeRetentionReleaseJsonConverter : JsonConverter<WriteOutcomeRetentionRelease>
    {
        /// <summary>
        /// Returns a <see cref="WriteOutcomeRetentionRelease" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomeRetentionRelease Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Property names of this object sit one level deeper, so a
            // name at currentDepth + 1 is a direct member, and an end token at currentDepth closes
            // this object itself. For example, a root object at depth 0 has its members at depth
            // 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start gets past here; a string, number or null throws
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            // Kept so that each loop stops only on the end token matching the container it began
            // with.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Assigned in one place only, in the second pass, once a non-null kind string maps to
            // an enum value; the required-property check after the loops depends on that.
            Option<WriteOutcomeRetentionRelease.KindEnum?> kind = default;
            // Filled by the lookahead scan. With a single kind member at most one of these is set,
            // but duplicate kind members can fill several, and the fixed return order at the end
            // then decides.
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkRetentionRelease? writeOkRetentionRelease = default;
            WriteQueued? writeQueued = default;

            // Utf8JsonReader is a struct, so this assignment copies its position. Reading ahead on
            // the copy leaves the caller's reader on the opening token for the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminatorOnly = utf8JsonReader;
            while (utf8JsonReaderDiscriminatorOnly.Read())
            {
                // A nested object's EndObject has a greater depth, so only this object's own
                // closing brace ends the scan.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminatorOnly.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminatorOnly.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminatorOnly.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminatorOnly.CurrentDepth)
                    break;

                // Only direct members count; a kind property inside a nested object fails this
                // depth test and is ignored.
                if (utf8JsonReaderDiscriminatorOnly.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminatorOnly.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReaderDiscriminatorOnly.GetString();
                    // Moves from the name to its value. If the value is an object or array, the
                    // loop goes on into it, and the depth test keeps its inner names from counting
                    // as members.
                    utf8JsonReaderDiscriminatorOnly.Read();

                    if (localVarJsonPropertyName == "kind")
                    {
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a number, boolean, object or array, so a
                        // kind such as 5 ends Read here.
                        string? discriminator = utf8JsonReaderDiscriminatorOnly.GetString();
                        // string.Equals is ordinal and case-sensitive, so "Blocked" matches none
                        // of these branches. A match deserializes the whole object, not just kind,
                        // as that variant through the same options; any exception from that ends
                        // Read.
                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // A fresh copy taken at the opening token, so the nested
                            // deserialization reads the full object and its advance is thrown
                            // away.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions)!;
                        }
                        // The wire value "error" selects WriteFailed.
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
                            Utf8JsonReader utf8JsonReaderWriteOkRetentionRelease = utf8JsonReader;
                            writeOkRetentionRelease = JsonSerializer.Deserialize<WriteOkRetentionRelease>(ref utf8JsonReaderWriteOkRetentionRelease, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Second pass on the caller's reader. Walking it to this object's closing token leaves
            // it where System.Text.Json expects a converter to stop; returning early makes the
            // outer deserialization throw.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same direct-member test as the lookahead.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Only kind is examined here; every other member, including the fields the
                    // variant already read in the lookahead, is passed over.
                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // A JSON null gives null here and leaves kind unassigned, so {"kind":
                            // null} ends in the required-property ArgumentException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                // A string that KindEnumFromStringOrDefault does not map returns
                                // null and becomes JsonException. If there are duplicate kind
                                // members, each one is parsed, and the last one overwrites kind.
                                WriteOutcomeRetentionRelease.KindEnum? value = WriteOutcomeRetentionRelease.KindEnumFromStringOrDefault(kindRawValue);
                                if (value == null)
                                    throw new JsonException();

                                kind = new Option<WriteOutcomeRetentionRelease.KindEnum?>(value);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }


            // A missing or null top-level kind ends here with ArgumentException, not
            // JsonException. That covers {} and any array input, since names inside an array's
            // elements are at least two levels deeper and never pass the member test.
            if (kind.IsSet == false)
            {
                throw new ArgumentException("Property is required for class WriteOutcomeRetentionRelease.", nameof(kind));
            }

            if (kind.IsSet && kind.Value == null)
            {
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeRetentionRelease.");
            }

            // Variants are checked in a fixed order: blocked, denied, error, locked, ok, queued.
            // The first non-null one becomes the result.
            if (writeBlocked != null)
                return new WriteOutcomeRetentionRelease(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeRetentionRelease(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeRetentionRelease(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeRetentionRelease(writeLocked);

            if (writeOkRetentionRelease != null)
                return new WriteOutcomeRetentionRelease(writeOkRetentionRelease);

            if (writeQueued != null)
                return new WriteOutcomeRetentionRelease(writeQueued);

            // Reached only if kind passed both checks but every variant slot is still null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeRetentionRelease" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeRetentionRelease"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeRetentionRelease writeOutcomeRetentionRelease, JsonSerializerOptions jsonSerializerOptions)
        {
            // Variant fields are not wrapped in a property of their own. They go straight into
            // this one object, giving the same flat shape that Read parses.
            writer.WriteStartObject();

            // Each non-null variant is written, in the order ok, queued, locked, blocked, denied,
            // failed. If none is set, the output is just {}.
            if (writeOutcomeRetentionRelease.WriteOkRetentionRelease != null)
            {
                // Takes the first registered converter that accepts the variant's runtime type and
                // casts it. First throws InvalidOperationException if none accepts it, and the
                // cast throws InvalidCastException if an earlier converter of another type accepts
                // it first.
                WriteOkRetentionReleaseJsonConverter converter = (WriteOkRetentionReleaseJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRetentionRelease.WriteOkRetentionRelease.GetType()));
                // WriteProperties emits members without braces, which is what puts them inside the
                // object opened above.
                converter.WriteProperties(writer, writeOutcomeRetentionRelease.WriteOkRetentionRelease, jsonSerializerOptions);
            }

            if (writeOutcomeRetentionRelease.WriteQueued != null)
            {
                WriteQueuedJsonConverter converter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRetentionRelease.WriteQueued.GetType()));
                converter.WriteProperties(writer, writeOutcomeRetentionRelease.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomeRetentionRelease.WriteLocked != null)
            {
                WriteLockedJsonConverter converter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRetentionRelease.WriteLocked.GetType()));
                converter.WriteProperties(writer, writeOutcomeRetentionRelease.WriteLocked, jsonSerializerOptions);
            }

            if (writeOutcomeRetentionRelease.WriteBlocked != null)
            {
                WriteBlockedJsonConverter converter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRetentionRelease.WriteBlocked.GetType()));
                converter.WriteProperties(writer, writeOutcomeRetentionRelease.WriteBlocked, jsonSerializerOptions);
            }

            if (writeOutcomeRetentionRelease.WriteDenied != null)
            {
                WriteDeniedJsonConverter converter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRetentionRelease.WriteDenied.GetType()));
                converter.WriteProperties(writer, writeOutcomeRetentionRelease.WriteDenied, jsonSerializerOptions);
            }

            if (writeOutcomeRetentionRelease.WriteFailed != null)
            {
                WriteFailedJsonConverter converter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRetentionRelease.WriteFailed.GetType()));
                converter.WriteProperties(writer, writeOutcomeRetentionRelease.WriteFailed, jsonSerializerOptions);
            }

            // This converter's own WriteProperties has an empty body, so this call adds no
            // members.
            WriteProperties(writer, writeOutcomeRetentionRelease, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeRetentionRelease" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeRetentionRelease"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeRetentionRelease writeOutcomeRetentionRelease, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
