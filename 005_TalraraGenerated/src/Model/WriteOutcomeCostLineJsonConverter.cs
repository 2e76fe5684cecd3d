/*
 * Reads and writes WriteOutcomeCostLine, a wrapper around one of six write-result variants chosen
 * by a top-level "kind" string. Read takes value copies of the reader before moving it. One copy
 * looks for "kind", and the copy belonging to the matching variant deserializes the entire object
 * as that variant. The caller's reader then advances to the closing token while "kind" is parsed
 * and checked. Write emits one flat object, letting each non-null variant's converter, looked up
 * in the options' converter list, write its properties into it, so those converters must be
 * registered there.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeCostLineJsonConverter
    /// </summary>
    public class WriteOutcomeCostLineJsonConverter : JsonConverter<WriteOutcomeCostLine>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeCostLine"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="WriteOutcomeCostLine"/></returns>
        public override WriteOutcomeCostLine Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token, used to spot this object's own end token and its own
            // properties one level down. For a root object the start is 0 and "kind" is read at 1.
            // A "kind" inside a nested object is at 2 and does not count.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string or number, is rejected at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start gets past the check above, but no property name ever appears one
            // level below it, so array input finishes in the missing-kind error further down.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeCostLine.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkCostLine writeOkCostLine = default;
            WriteQueued writeQueued = default;

            // Each assignment copies the struct's state, giving independent readers that all start
            // on the opening token. A variant's copy can therefore deserialize the object from its
            // beginning after the discriminator copy has moved beyond "kind".
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteOkCostLine = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();

                    // Moves onto the property's value. Values of other properties are not skipped,
                    // so their inner tokens are walked too and ignored because of their depth.
                    utf8JsonReaderDiscriminator.Read();

                    // Matching is ordinal and case-sensitive, so a property spelled "Kind" is not
                    // the discriminator.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A JSON null yields null here and matches no variant, while a number or
                        // boolean makes GetString throw InvalidOperationException.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();
                        if (discriminator?.Equals("blocked") ?? false)
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions)!;

                        if (discriminator?.Equals("denied") ?? false)
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions)!;

                        // The string "error" picks WriteFailed, and "ok" below picks
                        // WriteOkCostLine.
                        if (discriminator?.Equals("error") ?? false)
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions)!;

                        if (discriminator?.Equals("locked") ?? false)
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions)!;

                        if (discriminator?.Equals("ok") ?? false)
                            writeOkCostLine = JsonSerializer.Deserialize<WriteOkCostLine>(ref utf8JsonReaderWriteOkCostLine, jsonSerializerOptions)!;

                        if (discriminator?.Equals("queued") ?? false)
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions)!;
                    }
                }
            }

            // The caller's reader is moved to the object's end token, where System.Text.Json
            // requires a converter to leave it, and "kind" is parsed along the way. An
            // unrecognized kind string filled no variant in the first pass and throws
            // JsonException in this loop.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Only "kind" matters in this pass, because the variant deserialization has
                    // already taken the other properties.
                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            string? kind_json = utf8JsonReader.GetString();
                            // Each kind survives this check; for any other string
                            // KindEnumFromStringOrDefault returns null and JsonException is thrown.
                            // A JSON null "kind" is skipped here and caught as missing below.
                            if (kind_json != null)
                                kind = new Option<WriteOutcomeCostLine.KindEnum?>(WriteOutcomeCostLine.KindEnumFromStringOrDefault(kind_json) ?? throw new JsonException());
                            break;
                    }
                }
            }

            // A missing or null "kind" is reported as ArgumentException here, not as
            // JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCostLine.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCostLine.");

            // The checks run in a fixed order and the first filled variant is returned. With
            // {"kind":"ok",...,"kind":"denied"} both variants can be filled, and if both
            // deserializations succeed the WriteDenied is returned while the parsed kind is ok.
            if (writeBlocked != null)
                return new WriteOutcomeCostLine(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCostLine(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCostLine(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCostLine(writeLocked);

            if (writeOkCostLine != null)
                return new WriteOutcomeCostLine(writeOkCostLine);

            if (writeQueued != null)
                return new WriteOutcomeCostLine(writeQueued);

            // Thrown when "kind" parsed but no variant was produced.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeCostLine"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCostLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeCostLine writeOutcomeCostLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every variant writer below adds its properties to this single object.
            writer.WriteStartObject();

            // The cast targets the first converter in the options whose CanConvert accepts the
            // variant's runtime type. First throws InvalidOperationException if none is
            // registered, and the cast throws InvalidCastException if a different matching
            // converter comes earlier. WriteProperties adds the variant's members without braces,
            // flattening them into this object.
            if (writeOutcomeCostLine.WriteOkCostLine != null)
                ((WriteOkCostLineJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostLine.WriteOkCostLine.GetType()))).WriteProperties(writer, writeOutcomeCostLine.WriteOkCostLine, jsonSerializerOptions);
            // Variants are written in the order ok, queued, locked, blocked, denied, failed,
            // unlike the order Read checks them. Because the setters are public, several variants
            // may be set, and then their properties all share one object.
            if (writeOutcomeCostLine.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostLine.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCostLine.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCostLine.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostLine.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCostLine.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCostLine.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostLine.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCostLine.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCostLine.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostLine.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCostLine.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeCostLine.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostLine.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCostLine.WriteFailed, jsonSerializerOptions);

            // This converter's own WriteProperties is empty, so only the variants' output appears
            // between the braces.
            WriteProperties(writer, writeOutcomeCostLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeCostLine"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCostLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeCostLine writeOutcomeCostLine, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
