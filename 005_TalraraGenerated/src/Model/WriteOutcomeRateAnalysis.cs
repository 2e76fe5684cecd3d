/*
 * Models a write outcome whose payload is one of six types, selected by a "kind" string, and
 * converts it to and from JSON. Each internal constructor fills one payload property, and
 * WriteOutcomeRateAnalysisJsonConverter.Read picks the constructor from the kind it finds. The
 * KindEnum helpers map between the six kind strings and enum values in both directions. Write
 * flattens the non-null payloads into one JSON object by calling each payload converter's
 * WriteProperties. Those converters must therefore be in the same JsonSerializerOptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The payload properties are public and settable, so nothing here stops more than one from
    /// being non-null. The converter's Write emits every payload that is set.
    /// </summary>
    public class WriteOutcomeRateAnalysis : IValidatableObject
    {
        /// <summary>
        /// All constructors are internal, so code outside the assembly cannot call new and gets
        /// instances through the converter. Each constructor sets one payload and leaves the other
        /// five null.
        /// </summary>
        internal WriteOutcomeRateAnalysis(WriteOkRateAnalysis writeOkRateAnalysis)
        {
            WriteOkRateAnalysis = writeOkRateAnalysis;
        }

        internal WriteOutcomeRateAnalysis(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeRateAnalysis(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeRateAnalysis(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeRateAnalysis(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// WriteFailed is the payload that Read chooses for the kind string "error".
        /// </summary>
        internal WriteOutcomeRateAnalysis(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }
        /// <summary>
        /// Lists the six kinds the converter accepts.
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for error
            /// </summary>
            Error = 1,

            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 2,

            /// <summary>
            /// Enum Queued for value: queued
            /// </summary>
            Queued = 3,

            /// <summary>
            /// Enum Locked for value: locked
            /// </summary>
            Locked = 4,

            /// <summary>
            /// Enum Blocked for value: blocked
            /// </summary>
            Blocked = 5,

            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 6,
        }
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="KindEnum"/></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Equals(string) compares ordinally and is case-sensitive, so "Error" matches nothing
            // and throws below. A null value throws NullReferenceException because Equals is
            // called on it.
            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("queued"))
                return KindEnum.Queued;

            if (value.Equals("locked"))
                return KindEnum.Locked;

            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Unknown strings throw here. The converter calls the OrDefault variant instead so
            // that it can raise JsonException.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="KindEnum"/></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Uses the same six strings as KindEnumFromString, but a miss returns null instead of
            // throwing; null input still throws.
            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("queued"))
                return KindEnum.Queued;

            if (value.Equals("locked"))
                return KindEnum.Locked;

            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            // The converter turns this null into a JsonException through its ?? throw.
            return null;
        }

        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The json value</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // The inverse of the string lookups: each of the six members maps back to the string
            // that produces it, so Locked (4) gives "locked".
            if (value == KindEnum.Error)
                return "error";

            // Reached only for a value cast from an integer that names no member.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Queued)
                return "queued";

            if (value == KindEnum.Locked)
                return "locked";

            if (value == KindEnum.Blocked)
                return "blocked";

            if (value == KindEnum.Denied)
                return "denied";

            // Reached only when value is none of the six defined members, such as (KindEnum)0 or
            // (KindEnum)7.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkRateAnalysis
        /// </summary>
        public WriteOkRateAnalysis WriteOkRateAnalysis { get; set; }

        /// <summary>
        /// Gets or Sets WriteQueued
        /// </summary>
        public WriteQueued WriteQueued { get; set; }

        /// <summary>
        /// Gets or Sets WriteLocked
        /// </summary>
        public WriteLocked WriteLocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteBlocked
        /// </summary>
        public WriteBlocked WriteBlocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteDenied
        /// </summary>
        public WriteDenied WriteDenied { get; set; }

        /// <summary>
        /// Gets or Sets WriteFailed
        /// </summary>
        public WriteFailed WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text holds only the class name and empty braces; no payload content is included.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeRateAnalysis {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Implemented explicitly, so this runs only through an IValidatableObject reference,
            // such as from the DataAnnotations validator.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields no results, so validation reports nothing whatever the payloads hold.
            yield break;
        }
    }

    /// <summary>
    /// Has no fields. It reads in the same two passes as the queue-item converter, but "ok" maps to
    /// WriteOkRateAnalysis.
    /// </summary>
    public class WriteOutcomeRateAnalysisJsonConverter : JsonConverter<WriteOutcomeRateAnalysis>
    {
        /// <summary>
        /// Leaves the reader on the value's closing token. Example: for {"kind":"ok",...} the scan
        /// deserializes the whole object as WriteOkRateAnalysis, the main pass sets kind to Ok, and
        /// the result wraps only that payload.
        /// </summary>
        public override WriteOutcomeRateAnalysis Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the direct properties of this object are read at this
            // depth plus one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted, but with no direct property names it always ends in the
            // missing-kind ArgumentException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeRateAnalysis.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkRateAnalysis writeOkRateAnalysis = default;
            WriteQueued writeQueued = default;

            // A struct copy, so the scan for "kind" does not move the caller's reader.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only properties directly inside this object count; a "kind" inside a nested
                // object is at a greater depth and is skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? localVarDiscriminator = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    if (localVarDiscriminator?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        // Each match deserializes from a copy of the untouched reader, so the
                        // payload sees the object from its opening brace. A kind string that
                        // matches none of the six leaves every payload null.
                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkRateAnalysis = utf8JsonReader;
                            writeOkRateAnalysis = JsonSerializer.Deserialize<WriteOkRateAnalysis>(ref utf8JsonReaderWriteOkRateAnalysis, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }

                    }
                }
            }

            // Must run to the matching end token so the caller's reader finishes where the
            // serializer expects; along the way it parses kind.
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
                        // A JSON null gives null here and leaves kind unset, which leads to the
                        // required-property error below.
                        string? kindRawValue = utf8JsonReader.GetString();
                        // Any string that names no kind yields null from the lookup and so throws
                        // here.
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeRateAnalysis.KindEnum?>(WriteOutcomeRateAnalysis.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeRateAnalysis.");

            // Reached when there is no direct kind property or when its value is null.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeRateAnalysis.", nameof(kind));

            // Fixed order: if duplicate kind entries filled several payloads, the first non-null
            // one here is returned and the rest are dropped.
            if (writeBlocked != null)
                return new WriteOutcomeRateAnalysis(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeRateAnalysis(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeRateAnalysis(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeRateAnalysis(writeLocked);

            if (writeOkRateAnalysis != null)
                return new WriteOutcomeRateAnalysis(writeOkRateAnalysis);

            if (writeQueued != null)
                return new WriteOutcomeRateAnalysis(writeQueued);

            // Reached only when kind was known but every payload stayed null.
            throw new JsonException();
        }

        /// <summary>
        /// Always writes one object, and a value with no payload set becomes {}.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeRateAnalysis writeOutcomeRateAnalysis, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The first converter in the options that accepts the payload's runtime type must be a
            // WriteOkRateAnalysisJsonConverter. With none, First throws InvalidOperationException;
            // with another type first, the cast throws InvalidCastException.
            if (writeOutcomeRateAnalysis.WriteOkRateAnalysis != null)
                ((WriteOkRateAnalysisJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRateAnalysis.WriteOkRateAnalysis.GetType()))).WriteProperties(writer, writeOutcomeRateAnalysis.WriteOkRateAnalysis, jsonSerializerOptions);
            // Every non-null payload is written, so an instance whose setters filled two payloads
            // puts both sets of fields in one object.
            if (writeOutcomeRateAnalysis.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRateAnalysis.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeRateAnalysis.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeRateAnalysis.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRateAnalysis.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeRateAnalysis.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeRateAnalysis.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRateAnalysis.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeRateAnalysis.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeRateAnalysis.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRateAnalysis.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeRateAnalysis.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeRateAnalysis.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeRateAnalysis.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeRateAnalysis.WriteFailed, jsonSerializerOptions);

            // Adds the wrapper's own fields last, before the closing brace.
            WriteProperties(writer, writeOutcomeRateAnalysis, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The body is empty, so this wrapper writes no fields of its own.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeRateAnalysis writeOutcomeRateAnalysis, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
