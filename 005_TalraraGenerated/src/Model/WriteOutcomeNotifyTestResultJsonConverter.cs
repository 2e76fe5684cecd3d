/*
 * Converts a JSON object to and from WriteOutcomeNotifyTestResult, choosing one of six outcome
 * types by the top-level "kind" string. Read first advances a copy of the reader to find "kind"
 * and deserialize the whole object as the matching type. It then advances the caller's reader to
 * parse the same value into KindEnum and end on the closing token. Write opens one object and lets
 * each set outcome's own registered converter add that outcome's fields to it.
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
    /// WriteOutcomeNotifyTestResult
    /// </summary>
    public class WriteOutcomeNotifyTestResultJsonConverter : JsonConverter<WriteOutcomeNotifyTestResult>
    {
        /// <summary>
        /// Holds no fields; every call works only from the reader, writer and options passed to it.
        /// </summary>
        public WriteOutcomeNotifyTestResultJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeNotifyTestResult"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override WriteOutcomeNotifyTestResult Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Both loops compare against this depth. The matching closing token has the same
            // depth, and direct property names are exactly one deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start throws JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind is an Option so that "never seen" can be told apart from a parsed value; each
            // outcome stays null unless its branch below runs.
            Option<WriteOutcomeNotifyTestResult.KindEnum?> kind = default;
            WriteBlocked blocked = default;
            WriteDenied denied = default;
            WriteFailed failed = default;
            WriteLocked locked = default;
            WriteOkNotifyTestResult ok = default;
            WriteQueued queued = default;

            // Copying the struct saves the starting position. The copy is consumed by the scan,
            // while utf8JsonReader stays on the opening token for the per-type copies and the
            // second pass.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                // A nested object's closing brace is deeper, so only the object's own end stops
                // the scan.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // An array start has no property names one level down, so kind remains unset and
                // Read ends in ArgumentException.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // Restricts the match to direct properties, so a "kind" inside a nested object
                // never picks the outcome type.
                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    // Advances from the name to the value token before it is read.
                    utf8JsonReaderOuter.Read();

                    if (propertyName == "kind")
                    {
                        // A JSON null gives null and selects nothing; a non-string, non-null value
                        // makes GetString throw InvalidOperationException.
                        string? discriminator = utf8JsonReaderOuter.GetString();

                        // Each comparison is ordinal and case-sensitive. The branch copies the
                        // untouched reader, so the outcome's deserializer starts at the opening
                        // token and sees every property, including kind.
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

                        // The wire value "error" maps to WriteFailed.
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
                            ok = JsonSerializer.Deserialize<WriteOkNotifyTestResult>(ref utf8JsonReaderOk, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderQueued = utf8JsonReader;
                            queued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The caller's reader must end on the value's closing token when Read returns; this
            // loop walks it there while reading kind again.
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
                        string? kindRawValue = utf8JsonReader.GetString();
                        // If the value is null, kind stays unset and is reported below as missing.
                        if (kindRawValue != null)
                        {
                            // KindEnumFromStringOrDefault accepts exactly error, ok, queued,
                            // locked, blocked and denied, case-sensitively. Any other string, such
                            // as "OK", gives null and throws JsonException.
                            WriteOutcomeNotifyTestResult.KindEnum? kindParsedValue = WriteOutcomeNotifyTestResult.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindParsedValue == null)
                                throw new JsonException();

                            // With a repeated "kind", the last occurrence decides the enum value,
                            // while the first loop has already filled a type for each occurrence.
                            kind = new Option<WriteOutcomeNotifyTestResult.KindEnum?>(kindParsedValue);
                        }
                    }
                }
            }

            // A missing or null kind throws ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeNotifyTestResult.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeNotifyTestResult.");

            // Returns the first filled outcome in the order blocked, denied, failed, locked, ok,
            // queued. For example, {"kind":"queued","kind":"denied"} fills both queued and denied
            // and returns denied.
            if (blocked != null)
            {
                return new WriteOutcomeNotifyTestResult(blocked);
            }

            if (denied != null)
            {
                return new WriteOutcomeNotifyTestResult(denied);
            }

            if (failed != null)
            {
                return new WriteOutcomeNotifyTestResult(failed);
            }

            if (locked != null)
            {
                return new WriteOutcomeNotifyTestResult(locked);
            }

            if (ok != null)
            {
                return new WriteOutcomeNotifyTestResult(ok);
            }

            if (queued != null)
            {
                return new WriteOutcomeNotifyTestResult(queued);
            }

            // The six strings accepted above are the same six the first loop branches on, so this
            // is reached only when the chosen type deserialized to null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeNotifyTestResult"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeNotifyTestResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            WriteOutcomeNotifyTestResult writeOutcomeNotifyTestResult,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All outcome fields go into this single object with no wrapper property; if more than
            // one outcome is set, their fields are concatenated.
            writer.WriteStartObject();

            // Order of writing: ok, queued, locked, blocked, denied, failed.
            if (writeOutcomeNotifyTestResult.WriteOkNotifyTestResult != null)
            {
                // Finds the first converter in the options that can convert the outcome's runtime
                // type and casts it to the expected class. A missing registration throws
                // InvalidOperationException, and a different first match throws
                // InvalidCastException. WriteProperties adds fields without opening a new object.
                WriteOkNotifyTestResultJsonConverter writeOkNotifyTestResultJsonConverter = (WriteOkNotifyTestResultJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyTestResult.WriteOkNotifyTestResult.GetType()));
                writeOkNotifyTestResultJsonConverter.WriteProperties(writer, writeOutcomeNotifyTestResult.WriteOkNotifyTestResult, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyTestResult.WriteQueued != null)
            {
                WriteQueuedJsonConverter writeQueuedJsonConverter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyTestResult.WriteQueued.GetType()));
                writeQueuedJsonConverter.WriteProperties(writer, writeOutcomeNotifyTestResult.WriteQueued, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyTestResult.WriteLocked != null)
            {
                WriteLockedJsonConverter writeLockedJsonConverter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyTestResult.WriteLocked.GetType()));
                writeLockedJsonConverter.WriteProperties(writer, writeOutcomeNotifyTestResult.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyTestResult.WriteBlocked != null)
            {
                WriteBlockedJsonConverter writeBlockedJsonConverter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyTestResult.WriteBlocked.GetType()));
                writeBlockedJsonConverter.WriteProperties(writer, writeOutcomeNotifyTestResult.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyTestResult.WriteDenied != null)
            {
                WriteDeniedJsonConverter writeDeniedJsonConverter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyTestResult.WriteDenied.GetType()));
                writeDeniedJsonConverter.WriteProperties(writer, writeOutcomeNotifyTestResult.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeNotifyTestResult.WriteFailed != null)
            {
                WriteFailedJsonConverter writeFailedJsonConverter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyTestResult.WriteFailed.GetType()));
                writeFailedJsonConverter.WriteProperties(writer, writeOutcomeNotifyTestResult.WriteFailed, jsonSerializerOptions);
            }
            // Adds nothing, because this converter's WriteProperties has an empty body.
            WriteProperties(writer, writeOutcomeNotifyTestResult, jsonSerializerOptions);

            // Closes the object opened at the start, after all outcome fields.
            writer.WriteEndObject();

        }
        
        /// <summary>
        /// Writes the properties of a <see cref="WriteOutcomeNotifyTestResult"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeNotifyTestResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeNotifyTestResult writeOutcomeNotifyTestResult, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
