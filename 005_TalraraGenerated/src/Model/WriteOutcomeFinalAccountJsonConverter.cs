/*
 * Reads and writes JSON for WriteOutcomeFinalAccount, a holder for one of six write outcomes. Read
 * scans a copy of the reader for the top-level "kind" tag and deserializes the whole object again
 * as the outcome type that tag names. It then advances the caller's reader to the closing token
 * while checking that kind parses. Write opens one object and lets the converter of each set
 * member add that member's properties to it, finding those converters in the serializer options.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Type constraint for where type &#x60;WriteOkFinalAccount|WriteQueued|WriteLocked|WriteBlocked|WriteDenied|WriteFailed&#x60; is expected.
    /// </summary>
    public class WriteOutcomeFinalAccountJsonConverter : JsonConverter<WriteOutcomeFinalAccount>
    {
        public WriteOutcomeFinalAccountJsonConverter()
        {
        }

        /// <summary>
        /// Builds the result in two passes over one object: one pass on copies of the reader picks
        /// and deserializes the outcome, and one on the real reader checks kind and consumes the
        /// tokens.
        /// </summary>
        public override WriteOutcomeFinalAccount Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start token's depth marks both the direct properties, at this depth plus one,
            // and the matching end token, at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A null or scalar token throws JsonException before any scanning.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeFinalAccount.KindEnum?> kindOption = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkFinalAccount? writeOkFinalAccount = null;
            WriteQueued? writeQueued = null;

            // Utf8JsonReader is a struct, so this copy advances on its own and the original stays
            // on the start token for the rereads below.
            Utf8JsonReader utf8JsonReaderOnObject1 = utf8JsonReader;

            while (utf8JsonReaderOnObject1.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOnObject1.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOnObject1.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOnObject1.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOnObject1.CurrentDepth)
                {
                    break;
                }

                // Only direct members count. If the object starts at depth 0, its "kind" name sits
                // at depth 1, while a "kind" inside a nested object sits deeper and is skipped.
                if (utf8JsonReaderOnObject1.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOnObject1.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOnObject1.GetString();
                    utf8JsonReaderOnObject1.Read();
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A JSON null gives a null string, so no branch matches. A number or other
                        // non-string token makes GetString throw InvalidOperationException.
                        string? discriminator = utf8JsonReaderOnObject1.GetString();

                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // A fresh copy from the start token lets the subtype deserializer read
                            // the entire object, kind included, without moving the caller's
                            // reader.
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        // The "error" tag maps to WriteFailed.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeOkFinalAccount = JsonSerializer.Deserialize<WriteOkFinalAccount>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReader1, jsonSerializerOptions);
                        }
                    }
                }
            }

            // A converter must leave the caller's reader on the last token of its value. This loop
            // walks the real reader to the matching end token.
            while (utf8JsonReader.Read()
                && !(startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                && !(startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                )
            {
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // A missing kind, or one with a JSON null value, leaves kindOption unset. Text
                    // that KindEnumFromStringOrDefault turns into null throws JsonException.
                    if (propertyName == "kind")
                        if (utf8JsonReader.GetString() is string kindRawValue)
                            kindOption = new Option<WriteOutcomeFinalAccount.KindEnum?>(WriteOutcomeFinalAccount.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                }
            }

            // For example, {"kind": null} deserializes no subtype in the first pass and throws
            // ArgumentException here.
            if (!kindOption.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeFinalAccount.", "kind");

            if (kindOption.IsSet && kindOption.Value == null)
                throw new ArgumentNullException("kind", "Property is not nullable for class WriteOutcomeFinalAccount.");

            // Members are tried in a fixed order: blocked, denied, failed, locked, ok, queued. If
            // the chosen subtype deserializer returned null, every check fails and the
            // JsonException at the end is thrown.
            if (writeBlocked != null)
                return new WriteOutcomeFinalAccount(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeFinalAccount(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeFinalAccount(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeFinalAccount(writeLocked);

            if (writeOkFinalAccount != null)
                return new WriteOutcomeFinalAccount(writeOkFinalAccount);

            if (writeQueued != null)
                return new WriteOutcomeFinalAccount(writeQueued);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeFinalAccount"/>
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/> to use.</param>
        /// <param name="writeOutcomeFinalAccount">The <see cref="WriteOutcomeFinalAccount"/> instance to serialize.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> to use.</param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeFinalAccount writeOutcomeFinalAccount, JsonSerializerOptions jsonSerializerOptions)
        {
            // All set members write into this one object, so their properties end up side by side
            // with no wrapper property around them.
            writer.WriteStartObject();

            // The converter is the first entry in the options whose CanConvert accepts the
            // member's runtime type. If none matches, First throws InvalidOperationException. If
            // another converter type matches first, the cast throws InvalidCastException.
            if (writeOutcomeFinalAccount.WriteOkFinalAccount != null)
            {
                ((WriteOkFinalAccountJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalAccount.WriteOkFinalAccount.GetType()))).WriteProperties(writer, writeOutcomeFinalAccount.WriteOkFinalAccount, jsonSerializerOptions);
            }
            if (writeOutcomeFinalAccount.WriteQueued != null)
            {
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalAccount.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeFinalAccount.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomeFinalAccount.WriteLocked != null)
            {
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalAccount.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeFinalAccount.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeFinalAccount.WriteBlocked != null)
            {
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalAccount.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeFinalAccount.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeFinalAccount.WriteDenied != null)
            {
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalAccount.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeFinalAccount.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeFinalAccount.WriteFailed != null)
            {
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalAccount.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeFinalAccount.WriteFailed, jsonSerializerOptions);
            }
            // This class's WriteProperties has an empty body, so all output comes from the
            // members. When every member is null, the result is {}.
            WriteProperties(writer, writeOutcomeFinalAccount, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeFinalAccount"/>
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/> to use.</param>
        /// <param name="writeOutcomeFinalAccount">The <see cref="WriteOutcomeFinalAccount"/> instance to serialize.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> to use.</param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeFinalAccount writeOutcomeFinalAccount, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
