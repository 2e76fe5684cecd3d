/*
 * Maps a JSON object tagged by a string "kind" field onto one of six variant models, and back
 * again. KindEnum and its three helpers translate between the six kind strings and the enum
 * members. The converter's Read scans a copy of the reader for a top-level "kind" and deserializes
 * the whole object as the matching variant. It then walks the real reader to the object's end
 * while checking that kind is a known value, and wraps the variant through an internal
 * constructor. Write flattens whichever variants are set into one JSON object by calling each
 * variant converter's WriteProperties, so those converters must be registered in the serializer
 * options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Text;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;



namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeCpImportResult
    /// </summary>
    public class WriteOutcomeCpImportResult : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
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
        /// <param name="value">e.g. error</param>
        /// <returns>The enumeration member that matches the string.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Compares with string.Equals, which is ordinal and case-sensitive, so "Error" or "
            // ok" fall through to the exception. A null value throws NullReferenceException on
            // this first call, before any match is tried.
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

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">e.g. error</param>
        /// <returns>a KindEnum?</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Uses the same ordinal matches as KindEnumFromString, but an unknown string yields
            // null instead of throwing, which lets Read turn it into a JsonException. A null
            // argument still throws NullReferenceException.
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

            return null;
        }

        /// <summary>
        /// Returns a <see cref="string"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A string that matches the corresponding json value.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Inverse of KindEnumFromString. Members are numbered from 1, so default(KindEnum),
            // which is 0, or any cast value outside 1 to 6 matches no branch and reaches the
            // exception.
            if (value == KindEnum.Error)
                return "error";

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

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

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
        /// Gets or Sets WriteLocked
        /// </summary>
        public WriteLocked WriteLocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteOkCpImportResult
        /// </summary>
        public WriteOkCpImportResult WriteOkCpImportResult { get; set; }

        /// <summary>
        /// Gets or Sets WriteQueued
        /// </summary>
        public WriteQueued WriteQueued { get; set; }

        /// <summary>
        /// Each internal constructor sets exactly one variant and leaves the other five null. The
        /// class declares no other constructor, so code outside this assembly cannot create an
        /// instance directly, though the public setters can later change which variants are set.
        /// </summary>
        internal WriteOutcomeCpImportResult(WriteOkCpImportResult writeOkCpImportResult)
        {
            WriteOkCpImportResult = writeOkCpImportResult;
        }

        internal WriteOutcomeCpImportResult(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeCpImportResult(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeCpImportResult(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeCpImportResult(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomeCpImportResult(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints only the class name and empty braces; none of the variant properties appear
            // in the text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeCpImportResult {\n");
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
            // Delegates to BaseValidate, which reports nothing, so validating this type always
            // succeeds whichever variants are set.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // An iterator that yields no results; a derived class can call it and append its own
            // checks.
            yield break;
        }
    }

    /// <summary>
    /// A Converter for <see cref="WriteOutcomeCpImportResult"/>
    /// </summary>
    public class WriteOutcomeCpImportResultJsonConverter : JsonConverter<WriteOutcomeCpImportResult>
    {
        /// <summary>
        /// Returns a WriteOutcomeCpImportResult from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomeCpImportResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Both passes use it to find the matching closing token
            // and to pick out properties that belong directly to this object rather than to nested
            // ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start with the reader positioned on the opening token; for a bare string,
            // number or null the converter fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeCpImportResult.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkCpImportResult writeOkCpImportResult = default;
            WriteQueued writeQueued = default;

            // Utf8JsonReader is a struct, so this assignment gives an independent cursor. The
            // lookahead pass can read to the end without moving the caller's reader, which stays
            // on the opening token.
            Utf8JsonReader utf8JsonReaderOneOf = utf8JsonReader;
            while (utf8JsonReaderOneOf.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOneOf.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOneOf.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOneOf.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOneOf.CurrentDepth)
                    break;

                // Picks out only top-level properties. Example: an object opened at depth 0 has
                // its "kind" name token at depth 1, so 0 == 1 - 1 matches, while a "kind" inside a
                // nested object sits at depth 2 and is skipped.
                if (utf8JsonReaderOneOf.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOneOf.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOneOf.GetString();
                    // Steps onto the property's value. When that value is an object or array, the
                    // loop then keeps reading through its tokens, and the depth check ignores
                    // anything inside.
                    utf8JsonReaderOneOf.Read();

                    if (propertyName == "kind")
                    {
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a number, boolean, object or array, so a
                        // non-string kind aborts the read here.
                        string? discriminator = utf8JsonReaderOneOf.GetString();

                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // Deserializes from a fresh copy of the caller's reader, which still
                            // sits on the opening token. The variant's deserializer therefore sees
                            // the whole object, "kind" included, and the caller's position is
                            // again left untouched.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }
                        // The discriminator "error" fills WriteFailed; every other kind string
                        // fills the variant whose name contains it.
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
                            Utf8JsonReader utf8JsonReaderWriteOkCpImportResult = utf8JsonReader;
                            writeOkCpImportResult = JsonSerializer.Deserialize<WriteOkCpImportResult>(ref utf8JsonReaderWriteOkCpImportResult, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }
            // The second pass moves the caller's reader itself onto the matching end token, where
            // a JsonConverter's Read must leave it. It also reparses kind into the enum that the
            // checks below require.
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
                        // A JSON null for kind leaves the option unassigned, so it is reported by
                        // the missing-property ArgumentException below.
                        if (kindRawValue != null)
                        {
                            // Each kind maps to KindEnum here; any other non-null string makes
                            // this pass throw JsonException.
                            WriteOutcomeCpImportResult.KindEnum? kindValue = WriteOutcomeCpImportResult.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Option<WriteOutcomeCpImportResult.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Raised when the second pass never assigned kind, that is, when there is no top-level
            // "kind" property or its value is null.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCpImportResult.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCpImportResult.");

            // Returns the first variant found, in the order blocked, denied, failed, locked, ok,
            // queued. Normally only one is set. If "kind" appears twice with different known
            // values, each value fills its own variant, and this order, not the last occurrence,
            // picks the result. Example: {"kind":"locked"} fills writeLocked and yields a result
            // whose WriteLocked is set.
            if (writeBlocked != null)
                return new WriteOutcomeCpImportResult(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCpImportResult(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCpImportResult(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCpImportResult(writeLocked);

            if (writeOkCpImportResult != null)
                return new WriteOutcomeCpImportResult(writeOkCpImportResult);

            if (writeQueued != null)
                return new WriteOutcomeCpImportResult(writeQueued);

            // Reached only when kind was recognized yet every variant stayed null after
            // deserialization.
            throw new JsonException();
        }

        /// <summary>
        /// Writes a WriteOutcomeCpImportResult as JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCpImportResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeCpImportResult writeOutcomeCpImportResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // All set variants write into this one object, so their properties appear at top level
            // with no wrapper property per variant. An instance with no variant set writes {}.
            writer.WriteStartObject();

            // Takes the first registered converter whose CanConvert accepts the variant's runtime
            // type and casts it to that variant's converter. First throws
            // InvalidOperationException if no converter matches, and the cast throws
            // InvalidCastException if another converter matches first. The write order here is ok,
            // queued, locked, blocked, denied, failed, which differs from the order Read checks.
            if (writeOutcomeCpImportResult.WriteOkCpImportResult != null)
                ((WriteOkCpImportResultJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpImportResult.WriteOkCpImportResult.GetType()))).WriteProperties(writer, writeOutcomeCpImportResult.WriteOkCpImportResult, jsonSerializerOptions);
            if (writeOutcomeCpImportResult.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpImportResult.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCpImportResult.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCpImportResult.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpImportResult.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCpImportResult.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCpImportResult.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpImportResult.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCpImportResult.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCpImportResult.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpImportResult.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCpImportResult.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeCpImportResult.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpImportResult.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCpImportResult.WriteFailed, jsonSerializerOptions);

            // This converter's own WriteProperties has an empty body, so the call adds nothing
            // after the variant's properties.
            WriteProperties(writer, writeOutcomeCpImportResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeCpImportResultJsonConverter
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeCpImportResult writeOutcomeCpImportResult, JsonSerializerOptions jsonSerializerOptions)
        {

        }
    }
}
