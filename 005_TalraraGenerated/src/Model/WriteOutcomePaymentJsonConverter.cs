/*
 * Converts JSON to and from WriteOutcomePayment, which wraps one of six outcome types chosen by a
 * top-level "kind" string. Read runs twice over the input. A copy of the reader finds "kind" and
 * deserializes the matching outcome from its own copy parked on the start token. The caller's
 * reader then walks to the closing token while parsing "kind" into an enum, and the first non-null
 * match is wrapped. Write opens one object and lets each set outcome's converter, taken from the
 * options, fill it.
 */
#nullable enable

using Talrara.Generated.Client;

using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomePayment" />
    /// </summary>
    public class WriteOutcomePaymentJsonConverter : JsonConverter<WriteOutcomePayment>
    {
        /// <summary>
        /// The <see cref="JsonConverter"/> for the AnyOf types
        /// </summary>
        public WriteOutcomePaymentJsonConverter()
        {
        }
        /// <summary>
        /// Returns a <see cref="WriteOutcomePayment"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomePayment? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. A property counts as top-level only when its name is one
            // level deeper, and each scan stops at the end token back at this depth. For a root
            // object at depth 0, its own property names sit at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare string, number or null token is rejected before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;


            Option<WriteOutcomePayment.KindEnum?> kind = default;

            // Utf8JsonReader is a struct, so each assignment is an independent cursor on the start
            // token. Deserializing a candidate from its copy consumes the whole object without
            // moving the main reader or the other copies.
            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteOkPayment = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;

            WriteBlocked? match0 = null;
            WriteDenied? match1 = null;
            WriteFailed? match2 = null;
            WriteLocked? match3 = null;
            WriteOkPayment? match4 = null;
            WriteQueued? match5 = null;

            // Separate cursor for finding "kind", so this pass can read to the end while the main
            // reader still sits on the start token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // With an array at the start, property names occur only inside nested objects, two
                // or more levels deeper, so nothing matches here. Array input ends in the
                // ArgumentException below.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminatorPropertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps onto the value. GetString below throws InvalidOperationException if
                    // that value is a number, boolean, object or array.
                    utf8JsonReaderDiscriminator.Read();

                    if (discriminatorPropertyName?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        // The comparisons are ordinal and case-sensitive, and "error" selects
                        // WriteFailed. One value equals at most one literal, so each "kind"
                        // property runs at most one Deserialize. A repeated "kind" can fill
                        // several matches.
                        if (discriminator?.Equals("blocked") ?? false)
                            match0 = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        if (discriminator?.Equals("denied") ?? false)
                            match1 = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        if (discriminator?.Equals("error") ?? false)
                            match2 = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        if (discriminator?.Equals("locked") ?? false)
                            match3 = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        if (discriminator?.Equals("ok") ?? false)
                            match4 = JsonSerializer.Deserialize<WriteOkPayment>(ref utf8JsonReaderWriteOkPayment, jsonSerializerOptions);
                        if (discriminator?.Equals("queued") ?? false)
                            match5 = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                    }
                }
            }

            // Second pass on the caller's reader. The serializer expects Read to leave the reader
            // on the matching end token, and stopping anywhere else breaks the surrounding
            // deserialization.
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

                    if ("kind".Equals(propertyName))
                    {
                        // A JSON null makes GetString return null, so kind stays unset. An
                        // unrecognised string gives null from KindEnumFromStringOrDefault and then
                        // JsonException. With a repeated "kind", the last one wins.
                        if(utf8JsonReader.GetString() is string kindRawValue)
                            kind = new Option<WriteOutcomePayment.KindEnum?>(WriteOutcomePayment.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                        continue;
                    }
                }
            }

            // An empty object {} reaches this with kind unset and ends in ArgumentException, not
            // JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomePayment.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomePayment.");

            // Fixed priority: blocked, denied, error, locked, ok, queued. Example: {"kind":"ok"}
            // fills only match4 in the first pass, kind is set in the second, and the ok check
            // returns it wrapped.
            if (match0 != null)
                return new WriteOutcomePayment(match0);

            if (match1 != null)
                return new WriteOutcomePayment(match1);

            if (match2 != null)
                return new WriteOutcomePayment(match2);

            if (match3 != null)
                return new WriteOutcomePayment(match3);

            if (match4 != null)
                return new WriteOutcomePayment(match4);

            if (match5 != null)
                return new WriteOutcomePayment(match5);

            // Reached when every match is still null, because no literal matched or Deserialize
            // returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the WriteOutcomePayment to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePayment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomePayment writeOutcomePayment, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Each set outcome requires the first converter in the options that accepts its
            // runtime type to be that outcome's converter. First throws InvalidOperationException
            // when none accepts it, and the cast throws InvalidCastException when another
            // converter comes first. Outcomes are written in the order ok, queued, locked,
            // blocked, denied, failed.
            if (writeOutcomePayment.WriteOkPayment != null)
                ((WriteOkPaymentJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePayment.WriteOkPayment.GetType()))).WriteProperties(writer, writeOutcomePayment.WriteOkPayment, jsonSerializerOptions);
            if (writeOutcomePayment.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePayment.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomePayment.WriteQueued, jsonSerializerOptions);
            if (writeOutcomePayment.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePayment.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomePayment.WriteLocked, jsonSerializerOptions);
            if (writeOutcomePayment.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePayment.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomePayment.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomePayment.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePayment.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomePayment.WriteDenied, jsonSerializerOptions);
            if (writeOutcomePayment.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePayment.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomePayment.WriteFailed, jsonSerializerOptions);

            WriteProperties(writer, writeOutcomePayment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the property names and values
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePayment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomePayment writeOutcomePayment, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
