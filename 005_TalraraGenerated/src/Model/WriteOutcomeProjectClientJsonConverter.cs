/*
 * Reads and writes WriteOutcomeProjectClient JSON, where a string "kind" selects which of six
 * payload types the object holds. Read makes two passes: a lookahead on a copy of the reader finds
 * the top-level "kind" and deserializes the whole object into the matching payload. The real
 * reader then walks to the closing token while "kind" is checked with
 * WriteOutcomeProjectClient.KindEnumFromStringOrDefault. Write flattens each non-null payload into
 * one object through that payload's own converter.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using JsonSerializerOptions = System.Text.Json.JsonSerializerOptions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeProjectClient" />
    /// </summary>
    public class WriteOutcomeProjectClientJsonConverter : JsonConverter<WriteOutcomeProjectClient>
    {
        /// <summary>
        /// Returns a WriteOutcomeProjectClient from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeProjectClient Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names belonging to this object sit at this depth plus one; the loops use
            // that to skip nested fields and to find the closing token of the same container.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeProjectClient.KindEnum?> kind = default;
            WriteBlocked writeBlocked = null;
            WriteDenied writeDenied = null;
            WriteFailed writeFailed = null;
            WriteLocked writeLocked = null;
            WriteOkProjectClient writeOkProjectClient = null;
            WriteQueued writeQueued = null;

            // Copying the struct gives an independent cursor; the caller's reader is untouched
            // until the second loop.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps onto the value; GetString below throws InvalidOperationException for a
                    // non-string token such as a number.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        string discriminator = utf8JsonReaderDiscriminator.GetString();

                        // Strings other than these six build no payload and later fail with
                        // JsonException; a JSON null builds none either and later fails with
                        // ArgumentException.
                        switch (discriminator)
                        {
                            case "blocked":
                                Utf8JsonReader writeBlockedReader = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref writeBlockedReader, jsonSerializerOptions);
                                break;

                            case "denied":
                                Utf8JsonReader writeDeniedReader = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref writeDeniedReader, jsonSerializerOptions);
                                break;

                            // The wire value "error" maps to WriteFailed, not to a type named
                            // after the word.
                            case "error":
                                Utf8JsonReader writeFailedReader = utf8JsonReader;
                                writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref writeFailedReader, jsonSerializerOptions);
                                break;

                            case "locked":
                                Utf8JsonReader writeLockedReader = utf8JsonReader;
                                writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref writeLockedReader, jsonSerializerOptions);
                                break;

                            case "ok":
                                // Each payload is deserialized from a new copy positioned on the
                                // opening token, so it reads the whole object rather than only
                                // what follows "kind".
                                Utf8JsonReader writeOkProjectClientReader = utf8JsonReader;
                                writeOkProjectClient = JsonSerializer.Deserialize<WriteOkProjectClient>(ref writeOkProjectClientReader, jsonSerializerOptions);
                                break;

                            case "queued":
                                Utf8JsonReader writeQueuedReader = utf8JsonReader;
                                writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref writeQueuedReader, jsonSerializerOptions);
                                break;
                        }
                    }
                }
            }

            // Consumes tokens on the caller's reader up to the matching end token, which is where
            // a converter has to leave it.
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
                        if (kindRawValue != null)
                        {
                            // Validation happens here rather than in the switch above, so
                            // {"kind":"Ok"} fails with JsonException even though the
                            // case-sensitive switch already ignored it.
                            WriteOutcomeProjectClient.KindEnum? kindValue = WriteOutcomeProjectClient.KindEnumFromStringOrDefault(kindRawValue);
                            if (!kindValue.HasValue)
                                throw new JsonException();

                            kind = new Option<WriteOutcomeProjectClient.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Raised when the object lacks a top-level "kind" or its value is null, and for any
            // array input, since array elements' properties lie deeper than the checked level.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeProjectClient.", nameof(kind));

            if (kind.IsSet)
            {
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectClient.");
            }

            // The first non-null payload wins in this fixed order, starting with blocked and
            // ending with queued.
            if (writeBlocked != null)
                return new WriteOutcomeProjectClient(writeBlocked);
            if (writeDenied != null)
                return new WriteOutcomeProjectClient(writeDenied);
            if (writeFailed != null)
                return new WriteOutcomeProjectClient(writeFailed);
            if (writeLocked != null)
                return new WriteOutcomeProjectClient(writeLocked);
            if (writeOkProjectClient != null)
                return new WriteOutcomeProjectClient(writeOkProjectClient);
            if (writeQueued != null)
                return new WriteOutcomeProjectClient(writeQueued);

            // Reached only when no payload variable was set despite a valid kind, such as a
            // payload deserialization that returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a WriteOutcomeProjectClient
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectClient"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeProjectClient writeOutcomeProjectClient, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Each set payload goes through the first registered converter whose CanConvert
            // accepts its runtime type, cast to the expected converter class; a missing or
            // differently typed converter throws.
            if (writeOutcomeProjectClient.WriteOkProjectClient != null)
                ((WriteOkProjectClientJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClient.WriteOkProjectClient.GetType()))).WriteProperties(writer, writeOutcomeProjectClient.WriteOkProjectClient, jsonSerializerOptions);
            if (writeOutcomeProjectClient.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClient.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeProjectClient.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeProjectClient.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClient.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeProjectClient.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeProjectClient.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClient.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeProjectClient.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeProjectClient.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClient.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeProjectClient.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeProjectClient.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClient.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeProjectClient.WriteFailed, jsonSerializerOptions);

            // Contributes no properties, as this class's WriteProperties body is empty.
            WriteProperties(writer, writeOutcomeProjectClient, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeProjectClient
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectClient"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeProjectClient writeOutcomeProjectClient, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
