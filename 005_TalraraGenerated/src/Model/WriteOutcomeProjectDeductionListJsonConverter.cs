/*
 * Converts a write outcome for a project deduction list between JSON and its union class, which
 * holds one of six variant objects. Read makes two passes over the same input. First a copied
 * reader finds the top-level "kind" property and deserializes the whole object as the variant that
 * kind names. Then the caller's reader walks to the end of the value and checks that kind is
 * present and known. Write opens one JSON object and has each non-null variant's converter write
 * its properties into it, so the variants are flattened rather than nested.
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
    /// A Json converter for type <see cref="WriteOutcomeProjectDeductionList" />
    /// </summary>
    public class WriteOutcomeProjectDeductionListJsonConverter : JsonConverter<WriteOutcomeProjectDeductionList>
    {
        /// <summary>
        /// Returns a <see cref="WriteOutcomeProjectDeductionList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <returns>A <see cref="WriteOutcomeProjectDeductionList" /></returns>
        public override WriteOutcomeProjectDeductionList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; ends and direct property names are found by comparing
            // against it, e.g. an object opened at depth 2 closes at depth 2 and its own property
            // names sit at depth 3.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check, but its elements sit at depth+1 as values rather
            // than property names, so kind is never found and the required-property check below
            // throws ArgumentException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so each loop stops only at the closing token that matches the opening one, not
            // at the end of a nested object or array.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays at its default until the second pass reads a string kind, and its IsSet state
            // decides whether the required-property check throws.
            Option<WriteOutcomeProjectDeductionList.KindEnum?> kind = default;
            // One slot per variant; each top-level kind the first pass meets fills at most one
            // slot, and the return chain below chooses among them.
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkProjectDeductionList? writeOkProjectDeductionList = default;
            WriteQueued? writeQueued = default;

            // Utf8JsonReader is a struct, so this assignment copies its position; scanning with
            // the copy leaves the caller's reader on the start token for the second pass and for
            // the variant deserializers.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only a name exactly one level deeper than the start token counts, so a "kind"
                // field nested inside a variant's own data is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps onto the property's value so the GetString below reads the value and
                    // not the name.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {

                        // A JSON null kind yields null and matches no case; an unknown string also
                        // matches none, so every slot stays empty and the second pass rejects the
                        // input.
                        switch (utf8JsonReaderDiscriminator.GetString())
                        {
                            case "blocked":
                                // Each case takes a fresh copy of the untouched outer reader,
                                // still on the start token, so the variant sees the whole object
                                // including kind; e.g. {"kind":"blocked",...} is read in full as
                                // WriteBlocked.
                                Utf8JsonReader writeBlockedUtf8JsonReader = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref writeBlockedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "denied":
                                Utf8JsonReader writeDeniedUtf8JsonReader = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref writeDeniedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            // The "error" kind is stored as WriteFailed, in line with
                            // KindEnum.Error.
                            case "error":
                                Utf8JsonReader writeFailedUtf8JsonReader = utf8JsonReader;
                                writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref writeFailedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "locked":
                                Utf8JsonReader writeLockedUtf8JsonReader = utf8JsonReader;
                                writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref writeLockedUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "ok":
                                Utf8JsonReader writeOkProjectDeductionListUtf8JsonReader = utf8JsonReader;
                                writeOkProjectDeductionList = JsonSerializer.Deserialize<WriteOkProjectDeductionList>(ref writeOkProjectDeductionListUtf8JsonReader, jsonSerializerOptions);
                                break;
                            case "queued":
                                Utf8JsonReader writeQueuedUtf8JsonReader = utf8JsonReader;
                                writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref writeQueuedUtf8JsonReader, jsonSerializerOptions);
                                break;
                        }
                    }
                }
            }

            // This pass consumes the value with the caller's reader, leaving it on the matching
            // end token, as System.Text.Json expects of a converter's Read.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same direct-child depth test as the first pass, so only the top-level kind is
                // validated.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // A JSON null kind gives null here and leaves kind unset, which later
                            // raises ArgumentException instead of JsonException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A string that KindEnumFromStringOrDefault does not recognise, such
                            // as "pending", throws JsonException through the null-coalescing
                            // throw.
                            if (kindRawValue != null)
                                kind = new Option<WriteOutcomeProjectDeductionList.KindEnum?>(WriteOutcomeProjectDeductionList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing or null kind ends here; an empty object {} reaches this throw.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeProjectDeductionList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectDeductionList.");

            // If several slots were filled, as with a repeated kind property, the first non-null
            // in this order wins: blocked, denied, failed, locked, ok, queued.
            if (writeBlocked != null)
                return new WriteOutcomeProjectDeductionList(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeProjectDeductionList(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeProjectDeductionList(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeProjectDeductionList(writeLocked);

            if (writeOkProjectDeductionList != null)
                return new WriteOutcomeProjectDeductionList(writeOkProjectDeductionList);

            if (writeQueued != null)
                return new WriteOutcomeProjectDeductionList(writeQueued);

            // Reached only when kind named a variant but that variant's deserializer returned
            // null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectDeductionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeProjectDeductionList writeOutcomeProjectDeductionList, JsonSerializerOptions jsonSerializerOptions)
        {
            // All variants are written into this one object rather than each as a nested property.
            writer.WriteStartObject();

            // Finds the first converter in the options that can convert the variant's runtime type
            // and casts it to that variant's converter type; with no match First throws
            // InvalidOperationException, and a different converter type found first makes the cast
            // throw InvalidCastException.
            if (writeOutcomeProjectDeductionList.WriteOkProjectDeductionList != null)
                ((WriteOkProjectDeductionListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDeductionList.WriteOkProjectDeductionList.GetType()))).WriteProperties(writer, writeOutcomeProjectDeductionList.WriteOkProjectDeductionList, jsonSerializerOptions);
            // Every non-null variant is written in turn, so an instance holding several merges all
            // their properties into the same object.
            if (writeOutcomeProjectDeductionList.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDeductionList.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeProjectDeductionList.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeProjectDeductionList.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDeductionList.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeProjectDeductionList.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeProjectDeductionList.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDeductionList.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeProjectDeductionList.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeProjectDeductionList.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDeductionList.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeProjectDeductionList.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeProjectDeductionList.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectDeductionList.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeProjectDeductionList.WriteFailed, jsonSerializerOptions);

            // Adds this union's own properties after the variants; the WriteProperties body below
            // is empty, so nothing is written.
            WriteProperties(writer, writeOutcomeProjectDeductionList, jsonSerializerOptions);
            // Closes the object opened at the start of Write; the two calls must stay paired for
            // the writer to produce valid JSON.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeProjectDeductionList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectDeductionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeProjectDeductionList writeOutcomeProjectDeductionList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
