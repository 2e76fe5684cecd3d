/*
 * Converts a JSON object whose top-level "kind" string names one of six outcomes into a wrapper
 * holding the matching variant model, with WriteOkCpVariation as the "ok" case, and writes such a
 * wrapper back. KindEnum and its parse and format helpers map the six strings to members numbered
 * 1 to 6. Read first looks ahead on a copied reader, deserializing the full object as the variant
 * chosen by "kind". It then advances the caller's reader to the closing token while parsing kind,
 * and finally wraps the first variant found. Write merges the properties of each set variant into
 * a single object through the variant converters taken from the serializer options.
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
    /// WriteOutcomeCpVariation
    /// </summary>
    public class WriteOutcomeCpVariation : IValidatableObject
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
            // Matching is ordinal and case-sensitive through string.Equals, so "OK" is not
            // recognized and ends in NotImplementedException. A null argument throws
            // NullReferenceException on this first comparison.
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
            // Uses the same matches as KindEnumFromString but returns null for an unrecognized
            // string, which Read converts into a JsonException. A null argument still throws
            // NullReferenceException.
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
            // Maps each member back to its JSON string. Because the members run from 1 to 6, an
            // uninitialized KindEnum (value 0), or any other out-of-range cast, reaches the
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
        /// Gets or Sets WriteOkCpVariation
        /// </summary>
        public WriteOkCpVariation WriteOkCpVariation { get; set; }

        /// <summary>
        /// Gets or Sets WriteQueued
        /// </summary>
        public WriteQueued WriteQueued { get; set; }

        /// <summary>
        /// Each internal constructor stores its one argument and leaves the other five variant
        /// properties null. No other constructor is declared, so other assemblies cannot
        /// instantiate the type directly, although the public setters let callers set further
        /// variants afterwards.
        /// </summary>
        internal WriteOutcomeCpVariation(WriteOkCpVariation writeOkCpVariation)
        {
            WriteOkCpVariation = writeOkCpVariation;
        }

        internal WriteOutcomeCpVariation(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeCpVariation(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeCpVariation(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeCpVariation(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomeCpVariation(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Yields only the class name and empty braces; no variant data is included.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeCpVariation {\n");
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
            // Forwards to BaseValidate, which produces no results, so validation never reports an
            // error for this type.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Empty iterator: it yields no validation results, leaving room for a derived class to
            // add checks.
            yield break;
        }
    }

    /// <summary>
    /// A Converter for <see cref="WriteOutcomeCpVariation"/>
    /// </summary>
    public class WriteOutcomeCpVariationJsonConverter : JsonConverter<WriteOutcomeCpVariation>
    {
        /// <summary>
        /// Returns a WriteOutcomeCpVariation from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomeCpVariation Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded before any reading so that both passes can recognize this object's own
            // closing token and its direct properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter accepts only an opening brace or bracket as its starting token; a
            // scalar or null token throws JsonException immediately.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeCpVariation.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkCpVariation writeOkCpVariation = default;
            WriteQueued writeQueued = default;

            // Copying the struct reader gives a lookahead cursor. Reading with it to the end of
            // the object does not advance the reader passed in by reference.
            Utf8JsonReader utf8JsonReaderOneOf = utf8JsonReader;
            while (utf8JsonReaderOneOf.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOneOf.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOneOf.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOneOf.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOneOf.CurrentDepth)
                    break;

                // Matches properties of this object only. Example: starting at depth 3, a direct
                // "kind" name token has depth 4 and passes, while one inside a nested object at
                // depth 5 does not.
                if (utf8JsonReaderOneOf.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOneOf.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOneOf.GetString();
                    // Moves to the property value. Nested objects or arrays are then walked token
                    // by token by the loop, with their inner properties filtered out by the depth
                    // test.
                    utf8JsonReaderOneOf.Read();

                    if (propertyName == "kind")
                    {
                        // GetString yields null for a JSON null and throws
                        // InvalidOperationException for any non-string token, so a numeric or
                        // object kind stops the read here.
                        string? discriminator = utf8JsonReaderOneOf.GetString();

                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // The deserializer receives another copy of the caller's reader, still
                            // on the opening token, so it reads the entire object, including
                            // "kind", while the caller's reader stays where it was.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }
                        // "error" selects WriteFailed; each of the other five strings selects the
                        // variant whose name contains it.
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
                            Utf8JsonReader utf8JsonReaderWriteOkCpVariation = utf8JsonReader;
                            writeOkCpVariation = JsonSerializer.Deserialize<WriteOkCpVariation>(ref utf8JsonReaderWriteOkCpVariation, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }
            // This pass consumes the object on the caller's reader, leaving it on the matching end
            // token as the serializer expects after Read returns. It also records kind as an enum
            // value for the checks that follow.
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
                        // A null kind is not assigned here, so it later surfaces as the
                        // missing-property ArgumentException.
                        if (kindRawValue != null)
                        {
                            // Each kind maps to KindEnum; any other non-null string makes this
                            // pass throw JsonException.
                            WriteOutcomeCpVariation.KindEnum? kindValue = WriteOutcomeCpVariation.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Option<WriteOutcomeCpVariation.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Thrown when no top-level "kind" with a non-null value was seen during the second
            // pass.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCpVariation.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCpVariation.");

            // Returns the first non-null variant in the order blocked, denied, failed, locked, ok,
            // queued. With duplicate "kind" properties naming different known values, several
            // variants can be filled, and this order decides the result. Example: {"kind":"ok"}
            // fills writeOkCpVariation, and the wrapper's WriteOkCpVariation is set.
            if (writeBlocked != null)
                return new WriteOutcomeCpVariation(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCpVariation(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCpVariation(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCpVariation(writeLocked);

            if (writeOkCpVariation != null)
                return new WriteOutcomeCpVariation(writeOkCpVariation);

            if (writeQueued != null)
                return new WriteOutcomeCpVariation(writeQueued);

            // Only reached if kind was valid but deserialization left every variant null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes a WriteOutcomeCpVariation as JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCpVariation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeCpVariation writeOutcomeCpVariation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every set variant writes its properties straight into this single object, with no
            // wrapper key per variant. If no variant is set, the output is {}.
            writer.WriteStartObject();

            // Looks up the first converter in the options whose CanConvert accepts the variant's
            // runtime type and casts it to the variant's converter type. A missing converter makes
            // First throw InvalidOperationException, and a different converter matching first
            // makes the cast throw InvalidCastException. Variants are written in the order ok,
            // queued, locked, blocked, denied, failed.
            if (writeOutcomeCpVariation.WriteOkCpVariation != null)
                ((WriteOkCpVariationJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpVariation.WriteOkCpVariation.GetType()))).WriteProperties(writer, writeOutcomeCpVariation.WriteOkCpVariation, jsonSerializerOptions);
            if (writeOutcomeCpVariation.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpVariation.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCpVariation.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCpVariation.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpVariation.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCpVariation.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCpVariation.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpVariation.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCpVariation.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCpVariation.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpVariation.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCpVariation.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeCpVariation.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpVariation.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCpVariation.WriteFailed, jsonSerializerOptions);

            // The call writes nothing, because this converter's WriteProperties body is empty.
            WriteProperties(writer, writeOutcomeCpVariation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeCpVariationJsonConverter
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeCpVariation writeOutcomeCpVariation, JsonSerializerOptions jsonSerializerOptions)
        {

        }
    }
}
