/*
 * Reads and writes WriteOutcomePerson, a holder for exactly one of six outcome types picked by the
 * top-level "kind" string. Read uses a throwaway cursor to locate "kind" and deserialize the
 * chosen outcome from a fresh copy of the reader. It then advances the real reader to the closing
 * token, turning "kind" into a KindEnum with the exact, case-sensitive lookup in
 * WriteOutcomePerson. Write emits a single object whose properties come from the set outcome's own
 * converter, looked up in the serializer options.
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
    /// A Json converter for type <see cref="WriteOutcomePerson" />
    /// </summary>
    public class WriteOutcomePersonJsonConverter : JsonConverter<WriteOutcomePerson>
    {
        /// <summary>
        /// The <see cref="JsonConverter"/> for the AnyOf types
        /// </summary>
        public WriteOutcomePersonJsonConverter()
        {
        }
        /// <summary>
        /// Returns a <see cref="WriteOutcomePerson"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomePerson? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so nested objects are ignored. In {"detail":{"kind":"ok"}} read at depth 0,
            // the inner "kind" name is at depth 2, fails the depth test and is never treated as
            // the discriminator.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start token is accepted, since the scans below need a
            // matching end token to stop at.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;


            Option<WriteOutcomePerson.KindEnum?> kind = default;

            // Each copy holds its own position at the start token, because the reader is a value
            // type. Whichever candidate is deserialized reads the full object from there,
            // independent of the discovery pass and the main pass.
            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteOkPerson = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;

            WriteBlocked? match0 = null;
            WriteDenied? match1 = null;
            WriteFailed? match2 = null;
            WriteLocked? match3 = null;
            WriteOkPerson? match4 = null;
            WriteQueued? match5 = null;

            // Looking ahead on a copy leaves utf8JsonReader untouched for the walk that must end
            // on its closing token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminatorPropertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves to the value token. For "kind": {...} or "kind": 5, GetString throws
                    // InvalidOperationException.
                    utf8JsonReaderDiscriminator.Read();

                    if (discriminatorPropertyName?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        // Exact string tests: "Blocked" or "ok " match nothing, leaving every
                        // match null. The "error" value maps to WriteFailed.
                        if (discriminator?.Equals("blocked") ?? false)
                            match0 = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        if (discriminator?.Equals("denied") ?? false)
                            match1 = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        if (discriminator?.Equals("error") ?? false)
                            match2 = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        if (discriminator?.Equals("locked") ?? false)
                            match3 = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        if (discriminator?.Equals("ok") ?? false)
                            match4 = JsonSerializer.Deserialize<WriteOkPerson>(ref utf8JsonReaderWriteOkPerson, jsonSerializerOptions);
                        if (discriminator?.Equals("queued") ?? false)
                            match5 = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                    }
                }
            }

            // This walk advances the caller's reader to the end token at currentDepth, where
            // JsonSerializer requires a converter's Read to finish.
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
                        // KindEnumFromStringOrDefault accepts only error, ok, queued, locked,
                        // blocked and denied, exactly as spelled. Any other string, such as
                        // "Locked", throws JsonException here. A JSON null value skips the
                        // assignment.
                        if(utf8JsonReader.GetString() is string kindRawValue)
                            kind = new Option<WriteOutcomePerson.KindEnum?>(WriteOutcomePerson.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                        continue;
                    }
                }
            }

            // No top-level "kind" means an empty object, an array, or a null kind value, and each
            // of these lands here as ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomePerson.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomePerson.");

            // Checked in the order blocked, denied, error, locked, ok, queued. Example:
            // {"kind":"locked"} sets only match3, kind becomes Locked, and the fourth check
            // returns the wrapped WriteLocked.
            if (match0 != null)
                return new WriteOutcomePerson(match0);

            if (match1 != null)
                return new WriteOutcomePerson(match1);

            if (match2 != null)
                return new WriteOutcomePerson(match2);

            if (match3 != null)
                return new WriteOutcomePerson(match3);

            if (match4 != null)
                return new WriteOutcomePerson(match4);

            if (match5 != null)
                return new WriteOutcomePerson(match5);

            // Every match stayed null even though kind parsed, so the first pass either found no
            // literal or got null back from Deserialize.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the WriteOutcomePerson to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePerson"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomePerson writeOutcomePerson, JsonSerializerOptions jsonSerializerOptions)
        {
            // The outcome converters below write only properties, so this single start/end pair
            // frames the output.
            writer.WriteStartObject();

            // This relies on the options list: First picks the earliest converter whose CanConvert
            // accepts the runtime type and throws InvalidOperationException if there is none. The
            // cast fails if that converter is not the expected outcome converter.
            if (writeOutcomePerson.WriteOkPerson != null)
                ((WriteOkPersonJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePerson.WriteOkPerson.GetType()))).WriteProperties(writer, writeOutcomePerson.WriteOkPerson, jsonSerializerOptions);
            if (writeOutcomePerson.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePerson.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomePerson.WriteQueued, jsonSerializerOptions);
            if (writeOutcomePerson.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePerson.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomePerson.WriteLocked, jsonSerializerOptions);
            if (writeOutcomePerson.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePerson.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomePerson.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomePerson.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePerson.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomePerson.WriteDenied, jsonSerializerOptions);
            // If several outcome properties were assigned through their public setters, all of
            // them write into the same object in this order.
            if (writeOutcomePerson.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePerson.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomePerson.WriteFailed, jsonSerializerOptions);

            WriteProperties(writer, writeOutcomePerson, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the property names and values
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePerson"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomePerson writeOutcomePerson, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
