/*
 * Converts a JSON object to and from WriteOutcomeNotifyPrefs, a wrapper that Read fills with one
 * of six outcome types, chosen by the string in the object's top-level "kind" property. Read scans
 * the object twice. A copied reader finds "kind" and deserializes the whole object as the matching
 * type. The caller's reader then walks the same tokens to parse kind into the enum and to stop on
 * the closing token. Write does the reverse: it flattens each set outcome into one object through
 * that outcome's own converter, so those converters must be registered in the
 * JsonSerializerOptions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Polly;
using Polly.Extensions.Http;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeNotifyPrefs
    /// </summary>
    public class WriteOutcomeNotifyPrefsJsonConverter : JsonConverter<WriteOutcomeNotifyPrefs>
    {
        /// <summary>
        /// Keeps no state; Read and Write work only from their arguments, so one instance can serve
        /// every call.
        /// </summary>
        public WriteOutcomeNotifyPrefsJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeNotifyPrefs"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override WriteOutcomeNotifyPrefs Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth marks the object's own level. Its closing token has this
            // same depth, and its direct property names sit exactly one level deeper, which lets
            // both loops ignore anything nested.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start the value; a bare string, number or null throws
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind stays unset until the second loop sees a recognised string, and each outcome
            // local stays null unless the first loop deserializes into it.
            Option<WriteOutcomeNotifyPrefs.KindEnum?> kind = default;
            WriteBlocked blocked = default;
            WriteDenied denied = default;
            WriteFailed failed = default;
            WriteLocked locked = default;
            WriteOkNotifyPrefs ok = default;
            WriteQueued queued = default;

            // Utf8JsonReader is a struct, so this assignment copies its position. The first loop
            // can advance the copy while utf8JsonReader still sits on the opening token, ready for
            // the per-type copies and for the second loop.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                // Stops only at the closing brace on the starting depth; a brace that closes a
                // nested object is deeper and is passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // With an array start, no property name sits directly one level down, so kind is
                // never found and the method ends in the ArgumentException below.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // Only top-level names count. For example, in {"data":{"kind":"ok"}} the inner
                // name is at depth 2 and is ignored.
                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    // Steps from the property name onto its value, so that GetString reads the
                    // value.
                    utf8JsonReaderOuter.Read();

                    if (propertyName == "kind")
                    {
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a number, bool, object or array value, so
                        // "kind": 5 fails here.
                        string? discriminator = utf8JsonReaderOuter.GetString();

                        // Matching is ordinal and case-sensitive, so "Blocked" matches nothing.
                        // Each branch deserializes from a fresh copy of the original reader, which
                        // still sits on the opening token, so the chosen type reads the whole
                        // object, kind included, and the caller's reader does not move.
                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderBlocked = utf8JsonReader;
                            blocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderBlocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            denied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                        }

                        // The wire value "error" selects WriteFailed.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderFailed = utf8JsonReader;
                            failed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderLocked = utf8JsonReader;
                            locked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderLocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderOk = utf8JsonReader;
                            ok = JsonSerializer.Deserialize<WriteOkNotifyPrefs>(ref utf8JsonReaderOk, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderQueued = utf8JsonReader;
                            queued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This second pass runs on the caller's reader and must finish on the matching closing
            // token, because System.Text.Json expects a converter to leave the reader at the end
            // of the value it read.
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
                        // A JSON null here leaves kind unset, so it later fails as a missing
                        // property rather than as a bad value.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            // A string that KindEnumFromStringOrDefault does not recognise comes
                            // back null and is rejected with JsonException, even though the first
                            // loop simply skipped it.
                            WriteOutcomeNotifyPrefs.KindEnum? kindParsedValue = WriteOutcomeNotifyPrefs.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindParsedValue == null)
                                throw new JsonException();

                            // If "kind" appears twice, the later value overwrites the earlier one
                            // here. In the first loop, each occurrence fills its own outcome type.
                            kind = new Option<WriteOutcomeNotifyPrefs.KindEnum?>(kindParsedValue);
                        }
                    }
                }
            }

            // A missing kind throws ArgumentException rather than JsonException, so a caller that
            // catches only JsonException will not catch it.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeNotifyPrefs.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeNotifyPrefs.");

            // The first non-null outcome in this order wins: blocked, denied, failed, locked, ok,
            // queued. For example, with "kind":"ok" followed by "kind":"blocked", both ok and
            // blocked are filled and blocked is returned.
            if (blocked != null)
            {
                return new WriteOutcomeNotifyPrefs(blocked);
            }

            if (denied != null)
            {
                return new WriteOutcomeNotifyPrefs(denied);
            }

            if (failed != null)
            {
                return new WriteOutcomeNotifyPrefs(failed);
            }

            if (locked != null)
            {
                return new WriteOutcomeNotifyPrefs(locked);
            }

            if (ok != null)
            {
                return new WriteOutcomeNotifyPrefs(ok);
            }

            if (queued != null)
            {
                return new WriteOutcomeNotifyPrefs(queued);
            }

            // Reached when none of the six outcomes was filled, for example when kind held a
            // string that no branch above matched, or when the chosen type deserialized to null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeNotifyPrefs"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeNotifyPrefs"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            WriteOutcomeNotifyPrefs writeOutcomeNotifyPrefs,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Every set outcome writes into this one object, so no wrapper property surrounds the
            // outcome's fields. If several outcome properties are set, all of their fields are
            // merged here.
            writer.WriteStartObject();

            // Outcomes are written in the order ok, queued, locked, blocked, denied, failed, which
            // is not the order Read checks them in.
            if (writeOutcomeNotifyPrefs.WriteOkNotifyPrefs != null)
            {
                // Takes the first registered converter whose CanConvert accepts the outcome's
                // runtime type. First throws InvalidOperationException if none is registered, and
                // the cast throws InvalidCastException if the first match is another converter
                // class. Calling WriteProperties rather than Write keeps the fields inside the
                // already open object.
                WriteOkNotifyPrefsJsonConverter writeOkNotifyPrefsJsonConverter = (WriteOkNotifyPrefsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyPrefs.WriteOkNotifyPrefs.GetType()));
                writeOkNotifyPrefsJsonConverter.WriteProperties(writer, writeOutcomeNotifyPrefs.WriteOkNotifyPrefs, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyPrefs.WriteQueued != null)
            {
                WriteQueuedJsonConverter writeQueuedJsonConverter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyPrefs.WriteQueued.GetType()));
                writeQueuedJsonConverter.WriteProperties(writer, writeOutcomeNotifyPrefs.WriteQueued, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyPrefs.WriteLocked != null)
            {
                WriteLockedJsonConverter writeLockedJsonConverter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyPrefs.WriteLocked.GetType()));
                writeLockedJsonConverter.WriteProperties(writer, writeOutcomeNotifyPrefs.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyPrefs.WriteBlocked != null)
            {
                WriteBlockedJsonConverter writeBlockedJsonConverter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyPrefs.WriteBlocked.GetType()));
                writeBlockedJsonConverter.WriteProperties(writer, writeOutcomeNotifyPrefs.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyPrefs.WriteDenied != null)
            {
                WriteDeniedJsonConverter writeDeniedJsonConverter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyPrefs.WriteDenied.GetType()));
                writeDeniedJsonConverter.WriteProperties(writer, writeOutcomeNotifyPrefs.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyPrefs.WriteFailed != null)
            {
                WriteFailedJsonConverter writeFailedJsonConverter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyPrefs.WriteFailed.GetType()));
                writeFailedJsonConverter.WriteProperties(writer, writeOutcomeNotifyPrefs.WriteFailed, jsonSerializerOptions);
            }
            // This converter's own WriteProperties writes nothing, so the object holds only the
            // outcome fields written above.
            WriteProperties(writer, writeOutcomeNotifyPrefs, jsonSerializerOptions);

            writer.WriteEndObject();

        }
        
        /// <summary>
        /// Writes the properties of a <see cref="WriteOutcomeNotifyPrefs"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeNotifyPrefs"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeNotifyPrefs writeOutcomeNotifyPrefs, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
