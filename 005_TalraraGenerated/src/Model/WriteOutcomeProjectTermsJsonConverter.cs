/*
 * Reads and writes the JSON for WriteOutcomeProjectTerms, a wrapper that holds one of six outcome
 * shapes chosen by the object's top-level "kind" string. Reading makes two passes. First, a copied
 * reader looks for "kind" and, on a match, deserializes the whole object again from a fresh copy
 * into the matching variant. Then the caller's reader walks to the closing token and checks that
 * "kind" is present and recognised. The first non-null variant, in a fixed order, is wrapped and
 * returned. Writing merges the set variant's properties into one object through that variant's own
 * converter, which must be registered in the serializer options.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeProjectTerms" />
    /// </summary>
    public class WriteOutcomeProjectTermsJsonConverter : JsonConverter<WriteOutcomeProjectTerms>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeProjectTerms" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override WriteOutcomeProjectTerms Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks the object's boundary. Its own properties sit
            // one level deeper and its closing token returns to this depth, so a nested object
            // carrying its own "kind" is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here. A string, number or null at this
            // position raises JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind stays unset until the second pass finds a recognised value. Each variant stays
            // null unless the first pass matched its discriminator string.
            Option<WriteOutcomeProjectTerms.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkProjectTerms? writeOkProjectTerms = default;
            WriteQueued? writeQueued = default;

            // Utf8JsonReader is a struct, so this assignment copies the reader's position.
            // Scanning the copy leaves the caller's reader on the start token for the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only property names at depth currentDepth + 1 count. When the value is an array,
                // its elements' properties sit at least two levels deeper, so nothing matches,
                // kind stays unset and the required check below throws.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // This steps onto the property's value. The inner GetString runs only when the
                    // name is "kind", so other values of any token type are passed over, while a
                    // non-string "kind" value makes GetString throw InvalidOperationException.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("blocked") == true)
                        {
                            // A fresh copy of the untouched caller reader still sits on the start
                            // token, so the whole object, "kind" included, goes to the variant's
                            // deserializer while the discriminator copy keeps scanning.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                    // The JSON value "error" selects WriteFailed, not a type named after the
                    // string.
                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("locked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkProjectTerms = utf8JsonReader;
                            writeOkProjectTerms = JsonSerializer.Deserialize<WriteOkProjectTerms>(ref utf8JsonReaderWriteOkProjectTerms, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                }
            }

            // This pass moves the caller's own reader to the matching close token, where a
            // converter must leave it, and reads "kind" again to validate it against KindEnum.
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

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null for "kind" gives a null string and is skipped, so kind
                            // stays unset and the required check below throws ArgumentException.
                            if (kindRawValue == null)
                                continue;
                            // An unmatched string gives null and becomes JsonException. If "kind"
                            // appears twice, the later value wins here, while the first pass may
                            // already have filled two variants.
                            WriteOutcomeProjectTerms.KindEnum? kindRawValueEnum = WriteOutcomeProjectTerms.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindRawValueEnum == null)
                                throw new JsonException();

                            kind = new Option<WriteOutcomeProjectTerms.KindEnum?>(kindRawValueEnum);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing kind raises ArgumentException rather than JsonException, so callers
            // catching only JsonException won't see it.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeProjectTerms.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectTerms.");

            // Variants are tried in the fixed order blocked, denied, error, locked, ok, queued.
            // For example, {"kind":"ok","id":1} leaves only writeOkProjectTerms set and returns
            // the wrapper built from it.
            if (writeBlocked != null)
                return new WriteOutcomeProjectTerms(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeProjectTerms(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeProjectTerms(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeProjectTerms(writeLocked);

            if (writeOkProjectTerms != null)
                return new WriteOutcomeProjectTerms(writeOkProjectTerms);

            if (writeQueued != null)
                return new WriteOutcomeProjectTerms(writeQueued);

            // This is reached when kind passed validation but no first-pass branch filled a
            // variant.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeProjectTerms" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeProjectTerms writeOutcomeProjectTerms, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Each set variant's converter is the first entry in the options' Converters whose
            // CanConvert accepts the variant's runtime type. It is cast to its concrete type and
            // writes only its properties into this open object. First throws
            // InvalidOperationException when no converter matches, and the cast throws
            // InvalidCastException if another converter type matches first.
            if (writeOutcomeProjectTerms.WriteOkProjectTerms != null)
                ((WriteOkProjectTermsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectTerms.WriteOkProjectTerms.GetType()))).WriteProperties(writer, writeOutcomeProjectTerms.WriteOkProjectTerms, jsonSerializerOptions);
            if (writeOutcomeProjectTerms.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectTerms.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeProjectTerms.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeProjectTerms.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectTerms.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeProjectTerms.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeProjectTerms.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectTerms.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeProjectTerms.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeProjectTerms.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectTerms.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeProjectTerms.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeProjectTerms.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectTerms.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeProjectTerms.WriteFailed, jsonSerializerOptions);

            // The wrapper's own WriteProperties has an empty body, so the object holds only
            // variant properties. If several variants are set, all their properties land in one
            // object, in the order ok, queued, locked, blocked, denied, failed.
            WriteProperties(writer, writeOutcomeProjectTerms, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeProjectTerms" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeProjectTerms writeOutcomeProjectTerms, JsonSerializerOptions jsonSerializerOptions)
        { }
    }
}
