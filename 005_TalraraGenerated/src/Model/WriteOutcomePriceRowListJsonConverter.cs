/*
 * Converts JSON to and from WriteOutcomePriceRowList, a wrapper that holds one of six outcome
 * types chosen by a top-level "kind" field. Read first scans a copy of the reader for "kind" and,
 * from another copy still on the opening token, deserializes the whole object as the matching
 * outcome type. It then walks the caller's reader to the closing token, turning "kind" into
 * KindEnum and rejecting unknown values, and builds the wrapper from whichever outcome was filled.
 * Write opens one JSON object and has the registered converter of each non-null outcome write its
 * properties into it.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomePriceRowList
    /// </summary>
    public class WriteOutcomePriceRowListJsonConverter : JsonConverter<WriteOutcomePriceRowList>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomePriceRowList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomePriceRowList Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names of this object sit one level deeper than this depth, and its closing
            // token returns to it; both loops use this to tell top-level fields and the end of the
            // value apart from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare string, number or null fails here before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option tells a "kind" never seen (IsSet false) apart from one that was read; the
            // outcome locals stay null unless the first pass picks one.
            Option<WriteOutcomePriceRowList.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkPriceRowList? writeOkPriceRowList = null;
            WriteQueued? writeQueued = null;

            // Utf8JsonReader is a struct, so this takes an independent copy; the first pass can
            // read ahead to wherever "kind" appears without moving the caller's reader.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only names at depth + 1 count, so in {"data":{"kind":"ok"}} the inner "kind" is
                // skipped; the following Read moves onto the property's value.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    // Ordinal and case-sensitive: "Kind" selects nothing.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A non-string value makes GetString throw InvalidOperationException. Each
                        // match deserializes the whole object again from a fresh copy of the
                        // untouched reader, still on the opening brace; "error" maps to
                        // WriteFailed, and any other string fills nothing here.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();
                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions)!;
                        }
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
                            Utf8JsonReader utf8JsonReaderWriteOkPriceRowList = utf8JsonReader;
                            writeOkPriceRowList = JsonSerializer.Deserialize<WriteOkPriceRowList>(ref utf8JsonReaderWriteOkPriceRowList, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }
            // This pass moves the caller's own reader and must stop on the matching closing token,
            // since the serializer expects a converter to consume exactly one value.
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

                    if (propertyName == "kind")
                    {
                        // A JSON null leaves kind unset, so it later fails as missing; an unknown
                        // string such as "pending" throws JsonException here. With duplicate
                        // "kind" fields the last one wins.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomePriceRowList.KindEnum?>(WriteOutcomePriceRowList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            // A body with no top-level "kind" ends with ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomePriceRowList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomePriceRowList.");

            // If duplicate "kind" fields filled several outcomes, the first non-null in this order
            // wins: blocked, denied, error, locked, ok, queued. Example: {"kind":"queued"} filled
            // only writeQueued, so control falls through to the last return.
            if (writeBlocked != null)
                return new WriteOutcomePriceRowList(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomePriceRowList(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomePriceRowList(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomePriceRowList(writeLocked);

            if (writeOkPriceRowList != null)
                return new WriteOutcomePriceRowList(writeOkPriceRowList);

            if (writeQueued != null)
                return new WriteOutcomePriceRowList(writeQueued);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomePriceRowList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePriceRowList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            WriteOutcomePriceRowList writeOutcomePriceRowList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Takes the first converter in the options whose CanConvert accepts the outcome's
            // runtime type and asks it for properties only. If no converter matches, First throws
            // InvalidOperationException; if another converter type matches first, the cast throws
            // InvalidCastException.
            if (writeOutcomePriceRowList.WriteOkPriceRowList != null)
                ((WriteOkPriceRowListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRowList.WriteOkPriceRowList!.GetType())))
                    .WriteProperties(writer, writeOutcomePriceRowList.WriteOkPriceRowList, jsonSerializerOptions);

            // When several outcomes are set through the public setters, each writes its properties
            // into the same object in the order ok, queued, locked, blocked, denied, error. This
            // order differs from the precedence Read uses.
            if (writeOutcomePriceRowList.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRowList.WriteQueued!.GetType())))
                    .WriteProperties(writer, writeOutcomePriceRowList.WriteQueued, jsonSerializerOptions);

            if (writeOutcomePriceRowList.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRowList.WriteLocked!.GetType())))
                    .WriteProperties(writer, writeOutcomePriceRowList.WriteLocked, jsonSerializerOptions);

            if (writeOutcomePriceRowList.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRowList.WriteBlocked!.GetType())))
                    .WriteProperties(writer, writeOutcomePriceRowList.WriteBlocked, jsonSerializerOptions);

            if (writeOutcomePriceRowList.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRowList.WriteDenied!.GetType())))
                    .WriteProperties(writer, writeOutcomePriceRowList.WriteDenied, jsonSerializerOptions);

            if (writeOutcomePriceRowList.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRowList.WriteFailed!.GetType())))
                    .WriteProperties(writer, writeOutcomePriceRowList.WriteFailed, jsonSerializerOptions);

            WriteProperties(writer, writeOutcomePriceRowList, jsonSerializerOptions);
            // Closes the object opened before any outcome properties were written.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomePriceRowList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePriceRowList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WriteOutcomePriceRowList writeOutcomePriceRowList,
            JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
