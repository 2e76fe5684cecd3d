/*
 * Converts the WriteOutcomeNull union to and from JSON. Read scans a copy of the reader for a
 * top-level "kind" property and deserializes the whole object again as the variant that string
 * names. It then walks the real reader to the closing token, checks that kind maps to a known enum
 * value, and wraps the first non-null variant. Write opens one object and has the converter
 * registered for each non-null variant write that variant's properties into it, so the fields
 * appear flat rather than nested. Both directions need the variant types' converters to be present
 * in JsonSerializerOptions.Converters.
 */
#nullable enable

using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    public class WriteOutcomeNullJsonConverter : JsonConverter<WriteOutcomeNull>
    {
        public WriteOutcomeNullJsonConverter()
        {
        }

        public override WriteOutcomeNull Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks the level whose matching close token ends both
            // scanning loops. For a value at the root this is 0, and the object's own property
            // names sit at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array can start the value, so a string, number or null token fails
            // here before any scanning.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<WriteOutcomeNull.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkNull? writeOkNull = null;
            WriteQueued? writeQueued = null;

            // Utf8JsonReader is a struct, so this assignment gives an independent look-ahead
            // cursor. The real reader stays on the opening token for the second loop and for the
            // variant copies below.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // The depth test keeps only names directly inside this object. In
                // {"a":{"kind":"ok"}} at root, the inner "kind" is at depth 2, and 0 is not 2 - 1,
                // so it is skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();
                    // This steps onto the property's value so GetString reads the discriminator
                    // text. For a JSON null GetString gives null, which matches no branch below.
                    utf8JsonReaderDiscriminator.Read();

                    if (discriminator?.Equals("kind") ?? false)
                    {
                        // Each match deserializes the entire object again from a fresh copy of the
                        // original reader, so the variant type sees every property, kind included.
                        // The value "error" fills the WriteFailed slot.
                        string? refStr = utf8JsonReaderDiscriminator.GetString();
                        if (refStr?.Equals("blocked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkNull = utf8JsonReader;
                            writeOkNull = JsonSerializer.Deserialize<WriteOkNull>(ref utf8JsonReaderWriteOkNull, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This loop moves the real reader to the matching EndObject or EndArray, where
            // System.Text.Json expects a converter to stop. It also validates kind separately from
            // the look-ahead pass.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (jsonPropertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null for kind leaves the option unset, so it ends in the
                        // required-property ArgumentException rather than a JsonException.
                        if (kindRawValue != null)
                        {
                            WriteOutcomeNull.KindEnum? kindValue = WriteOutcomeNull.KindEnumFromStringOrDefault(kindRawValue);
                            // A string the enum lookup does not recognise comes back as null and
                            // is rejected as malformed JSON.
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Client.Option<WriteOutcomeNull.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // An object without a top-level kind fails here with ArgumentException. So does any
            // array input, since an array holds no direct property names.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class WriteOutcomeNull.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeNull.");

            // If repeated kind properties filled more than one slot, this fixed order decides:
            // blocked, then denied, error, locked, ok and queued.
            if (writeBlocked != null)
                return new WriteOutcomeNull(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeNull(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeNull(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeNull(writeLocked);

            if (writeOkNull != null)
                return new WriteOutcomeNull(writeOkNull);

            if (writeQueued != null)
                return new WriteOutcomeNull(writeQueued);

            throw new JsonException();
        }

        public override void Write(Utf8JsonWriter writer, WriteOutcomeNull writeOutcomeNull, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Each variant's converter is the first entry in Converters whose CanConvert accepts
            // the variant's runtime type. Enumerable.First throws InvalidOperationException if
            // none does, and the cast throws InvalidCastException if that first entry is a
            // different converter class.
            if (writeOutcomeNull.WriteOkNull != null)
                ((WriteOkNullJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNull.WriteOkNull.GetType()))).WriteProperties(writer, writeOutcomeNull.WriteOkNull, jsonSerializerOptions);
            if (writeOutcomeNull.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNull.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeNull.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeNull.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNull.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeNull.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeNull.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNull.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeNull.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeNull.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNull.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeNull.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeNull.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNull.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeNull.WriteFailed, jsonSerializerOptions);
            // This type's own WriteProperties is empty, so the object holds only what the variant
            // converters wrote. If several variant properties are set, all of them go into the
            // same object in the order ok, queued, locked, blocked, denied, failed.
            WriteProperties(writer, writeOutcomeNull, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="WriteOutcomeNull" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeNull writeOutcomeNull, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
