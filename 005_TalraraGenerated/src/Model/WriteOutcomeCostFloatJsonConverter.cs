/*
 * Converts between JSON and WriteOutcomeCostFloat, a wrapper that holds one of six write-result
 * variants chosen by a top-level "kind" string. Read first takes value copies of the reader. One
 * copy scans for "kind", and the copy tied to the matching variant deserializes the whole object
 * as that variant's type. The original reader then walks to the closing token and checks "kind"
 * itself. Write flattens the wrapper: it opens one object and lets each set variant's converter,
 * found in the options' converter list, write its properties into it, so those converters must be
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
    /// WriteOutcomeCostFloatJsonConverter
    /// </summary>
    public class WriteOutcomeCostFloatJsonConverter : JsonConverter<WriteOutcomeCostFloat>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeCostFloat"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="WriteOutcomeCostFloat"/></returns>
        public override WriteOutcomeCostFloat Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's own property names sit one level deeper,
            // and its matching end token returns to this depth. For a root object the start is
            // depth 0 and "kind" is read at depth 1, while a "kind" inside a nested object sits at
            // depth 2 and is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Rejects any value that is not an object or an array, such as a bare string or
            // number.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start passes the check above but has no property names one level down.
            // Input that opens with an array therefore ends in the missing-kind error below.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeCostFloat.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkCostFloat writeOkCostFloat = default;
            WriteQueued writeQueued = default;

            // Utf8JsonReader is a struct, so each assignment is an independent snapshot sitting on
            // the opening token, and advancing one copy moves none of the others. This lets a
            // variant's copy deserialize the full object from its start after the discriminator
            // copy has already passed "kind".
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteOkCostFloat = utf8JsonReader;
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

                    // Steps from the property name to its value. Values of other properties are
                    // not skipped, so the loop walks through their nested tokens, and their
                    // greater depth keeps those tokens from matching.
                    utf8JsonReaderDiscriminator.Read();

                    // The comparison is ordinal and case-sensitive, so "Kind" or "KIND" is not
                    // treated as the discriminator.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString returns null for a JSON null, so no variant matches. It throws
                        // InvalidOperationException for a number or boolean.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();
                        if (discriminator?.Equals("blocked") ?? false)
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions)!;

                        if (discriminator?.Equals("denied") ?? false)
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions)!;

                        // The string "error" selects WriteFailed, and "ok" further down selects
                        // WriteOkCostFloat.
                        if (discriminator?.Equals("error") ?? false)
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions)!;

                        if (discriminator?.Equals("locked") ?? false)
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions)!;

                        if (discriminator?.Equals("ok") ?? false)
                            writeOkCostFloat = JsonSerializer.Deserialize<WriteOkCostFloat>(ref utf8JsonReaderWriteOkCostFloat, jsonSerializerOptions)!;

                        if (discriminator?.Equals("queued") ?? false)
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions)!;
                    }
                }
            }

            // The second pass uses the caller's reader and leaves it on the object's closing
            // token, where System.Text.Json expects a converter to stop. It also parses "kind" for
            // validation. An unknown kind string filled no variant in the first pass and throws
            // JsonException here.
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

                    // Properties other than "kind" are ignored in this pass because their data was
                    // already read by the variant deserialization.
                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            string? kind_json = utf8JsonReader.GetString();
                            // A JSON null "kind" leaves the option unset and falls to the
                            // "required" error below; any string that names no kind throws
                            // JsonException.
                            if (kind_json != null)
                                kind = new Option<WriteOutcomeCostFloat.KindEnum?>(WriteOutcomeCostFloat.KindEnumFromStringOrDefault(kind_json) ?? throw new JsonException());
                            break;
                    }
                }
            }

            // A missing "kind", or a JSON null one, ends here with ArgumentException rather than
            // JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCostFloat.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCostFloat.");

            // The first non-null variant in this chain wins. If "kind" appears twice, as in
            // {"kind":"ok",...,"kind":"queued"}, and both variant deserializations succeed, both
            // are filled and the WriteOkCostFloat is returned, although the second pass kept
            // queued.
            if (writeBlocked != null)
                return new WriteOutcomeCostFloat(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCostFloat(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCostFloat(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCostFloat(writeLocked);

            if (writeOkCostFloat != null)
                return new WriteOutcomeCostFloat(writeOkCostFloat);

            if (writeQueued != null)
                return new WriteOutcomeCostFloat(writeQueued);

            // Reached when "kind" is valid but every variant stayed null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeCostFloat"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCostFloat"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeCostFloat writeOutcomeCostFloat, JsonSerializerOptions jsonSerializerOptions)
        {
            // This one object receives the properties of every variant written below.
            writer.WriteStartObject();

            // The first converter in the options whose CanConvert accepts the runtime type is cast
            // to the specific converter type. First throws InvalidOperationException when none is
            // registered, and the cast throws InvalidCastException when another matching converter
            // comes earlier. WriteProperties writes the variant's members without braces, so they
            // land directly in this object.
            if (writeOutcomeCostFloat.WriteOkCostFloat != null)
                ((WriteOkCostFloatJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostFloat.WriteOkCostFloat.GetType()))).WriteProperties(writer, writeOutcomeCostFloat.WriteOkCostFloat, jsonSerializerOptions);
            // Variants are written in a fixed order (ok, queued, locked, blocked, denied, failed)
            // that differs from Read's check order. Because the properties have public setters,
            // several may be set, and then all their properties go into the same object.
            if (writeOutcomeCostFloat.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostFloat.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCostFloat.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCostFloat.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostFloat.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCostFloat.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCostFloat.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostFloat.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCostFloat.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCostFloat.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostFloat.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCostFloat.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeCostFloat.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostFloat.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCostFloat.WriteFailed, jsonSerializerOptions);

            // This type's own WriteProperties writes nothing, so the output holds only what the
            // variants wrote.
            WriteProperties(writer, writeOutcomeCostFloat, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeCostFloat"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCostFloat"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeCostFloat writeOutcomeCostFloat, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
