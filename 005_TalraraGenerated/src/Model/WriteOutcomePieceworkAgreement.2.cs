/*
 * Represents the outcome of a write as a wrapper around one of six outcome objects, selected by a
 * JSON "kind" string, and converts it to and from JSON with System.Text.Json. When reading, a copy
 * of the reader scans the top-level properties for "kind". It then deserializes the whole object,
 * from a fresh copy of the reader, as the matching outcome type. Afterwards the caller's own
 * reader walks to the end of the value and checks that "kind" is one of the six known strings.
 * When writing, each non-null outcome member is flattened into a single JSON object through that
 * member's converter. The KindEnum helpers translate between the enum and its six lowercase JSON
 * strings.
 */
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider adding the 'required' modifier or declaring as nullable.
#nullable enable

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    public partial class WriteOutcomePieceworkAgreement : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for value: error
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
        /// Converts the json value to the <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static KindEnum KindEnumFromString(string value)
        {
            // Each string.Equals call here is an exact, case-sensitive ordinal match, so "Ok" or "
            // ok" matches nothing. A null value throws NullReferenceException on the first Equals
            // call.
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

            // Any string not in the table, such as "pending", ends here as NotImplementedException
            // rather than as a JsonException.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="KindEnum"/>, or null when it is unknown
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This is the same table as KindEnumFromString, but an unknown string yields null
            // instead of throwing. Read relies on that null to raise its own JsonException.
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
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // This is the inverse of the string tables above, so each of the six members
            // round-trips: KindEnumToJsonValue(KindEnumFromString("locked")) gives "locked".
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

            // The members are numbered from 1, so default(KindEnum), which is 0, or any cast such
            // as (KindEnum)7, matches no branch and throws here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Each internal constructor fills exactly one of the six outcome properties and leaves the
        /// other five null. Read and Write tell the outcome apart by which property is non-null.
        /// </summary>
        internal WriteOutcomePieceworkAgreement(WriteOkPieceworkAgreement writeOkPieceworkAgreement)
        {
            WriteOkPieceworkAgreement = writeOkPieceworkAgreement;
        }

        internal WriteOutcomePieceworkAgreement(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomePieceworkAgreement(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomePieceworkAgreement(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomePieceworkAgreement(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomePieceworkAgreement(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// All six properties have public setters, so a caller can set several at once. Write then
        /// emits the fields of every non-null one into the same object.
        /// </summary>
        public WriteOkPieceworkAgreement WriteOkPieceworkAgreement { get; set; }

        public WriteQueued WriteQueued { get; set; }

        public WriteLocked WriteLocked { get; set; }

        public WriteBlocked WriteBlocked { get; set; }

        public WriteDenied WriteDenied { get; set; }

        public WriteFailed WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output contains only the class name and braces, never the contents of the
            // outcome properties.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomePieceworkAgreement {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No results come from BaseValidate, so validating an instance always reports it as
            // valid.
            foreach (var x in BaseValidate(validationContext)) yield return x;
            yield break;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomePieceworkAgreement" />
    /// </summary>
    public class WriteOutcomePieceworkAgreementJsonConverter : JsonConverter<WriteOutcomePieceworkAgreement>
    {
        /// <summary>
        /// The ClassJsonConverter constructor
        /// </summary>
        public WriteOutcomePieceworkAgreementJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomePieceworkAgreement" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override WriteOutcomePieceworkAgreement Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth locates both the matching end token and the top-level property
            // names. For an object opened at depth 0, its own names sit at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. A bare string, number or null token
            // throws JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomePieceworkAgreement.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkPieceworkAgreement? writeOkPieceworkAgreement = default;
            WriteQueued? writeQueued = default;

            // Utf8JsonReader is a struct, so this assignment copies its position. Advancing the
            // copy leaves the caller's reader on the start token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only names exactly one level below the start match here. A "kind" inside a
                // nested object (depth 2 when the outer object is at depth 0) is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // This advances from the property name onto its value token.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for an object, array or number value. A null
                        // kind therefore selects no outcome type.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("blocked") == true)
                        {
                            // The copy is taken from the untouched caller's reader, still on the
                            // start token, so the whole object, including "kind", is deserialized
                            // as WriteBlocked.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;

                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;

                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        // The "error" discriminator maps to WriteFailed, not to a type named after
                        // the word.
                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;

                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;

                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkPieceworkAgreement = utf8JsonReader;

                            writeOkPieceworkAgreement = JsonSerializer.Deserialize<WriteOkPieceworkAgreement>(ref utf8JsonReaderWriteOkPieceworkAgreement, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;

                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This second pass moves the caller's reader itself to the closing token. A
            // JsonConverter's Read must leave the reader on the last token of the value it
            // consumed.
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
                            // A string kind is checked against the six known values. A JSON null
                            // leaves the Option unset, which fails later with ArgumentException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                WriteOutcomePieceworkAgreement.KindEnum? kindValue = WriteOutcomePieceworkAgreement.KindEnumFromStringOrDefault(kindRawValue);

                                // An unknown string such as "pending" was silently skipped by the
                                // first pass. It is rejected here with JsonException.
                                if (kindValue == null)
                                    throw new JsonException();

                                kind = new Option<WriteOutcomePieceworkAgreement.KindEnum?>(kindValue);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // Two cases reach this point: "kind" absent, or "kind": null. An array start also
            // arrives here, because an array has no property names one level below it.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomePieceworkAgreement.", nameof(kind));

            if (kind.IsSet && !kind.Value.HasValue)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomePieceworkAgreement.");

            // If several outcomes were filled, for example "kind" appearing twice as "ok" and then
            // "blocked", the checks run in this fixed order and blocked wins.
            if (writeBlocked != null)
                return new WriteOutcomePieceworkAgreement(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomePieceworkAgreement(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomePieceworkAgreement(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomePieceworkAgreement(writeLocked);

            if (writeOkPieceworkAgreement != null)
                return new WriteOutcomePieceworkAgreement(writeOkPieceworkAgreement);

            if (writeQueued != null)
                return new WriteOutcomePieceworkAgreement(writeQueued);

            // This point is reached only when kind was valid yet no outcome deserialization
            // produced a non-null object.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomePieceworkAgreement" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePieceworkAgreement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomePieceworkAgreement writeOutcomePieceworkAgreement, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            if (writeOutcomePieceworkAgreement.WriteOkPieceworkAgreement != null)
            {
                // The converter is the first entry in the options whose CanConvert accepts the
                // member's runtime type. If there is no such entry, First throws
                // InvalidOperationException. If the first match has a different class, the cast
                // throws InvalidCastException.
                WriteOkPieceworkAgreementJsonConverter writeOkPieceworkAgreementJsonConverter = (WriteOkPieceworkAgreementJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePieceworkAgreement.WriteOkPieceworkAgreement.GetType()));
                // WriteProperties writes the member's fields into the object already opened above,
                // so the member appears flattened rather than nested under a property name.
                writeOkPieceworkAgreementJsonConverter.WriteProperties(writer, writeOutcomePieceworkAgreement.WriteOkPieceworkAgreement, jsonSerializerOptions);
            }

            if (writeOutcomePieceworkAgreement.WriteQueued != null)
            {
                WriteQueuedJsonConverter writeQueuedJsonConverter = (WriteQueuedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePieceworkAgreement.WriteQueued.GetType()));
                writeQueuedJsonConverter.WriteProperties(writer, writeOutcomePieceworkAgreement.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomePieceworkAgreement.WriteLocked != null)
            {
                WriteLockedJsonConverter writeLockedJsonConverter = (WriteLockedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePieceworkAgreement.WriteLocked.GetType()));
                writeLockedJsonConverter.WriteProperties(writer, writeOutcomePieceworkAgreement.WriteLocked, jsonSerializerOptions);
            }

            if (writeOutcomePieceworkAgreement.WriteBlocked != null)
            {
                WriteBlockedJsonConverter writeBlockedJsonConverter = (WriteBlockedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePieceworkAgreement.WriteBlocked.GetType()));
                writeBlockedJsonConverter.WriteProperties(writer, writeOutcomePieceworkAgreement.WriteBlocked, jsonSerializerOptions);
            }

            if (writeOutcomePieceworkAgreement.WriteDenied != null)
            {
                WriteDeniedJsonConverter writeDeniedJsonConverter = (WriteDeniedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePieceworkAgreement.WriteDenied.GetType()));
                writeDeniedJsonConverter.WriteProperties(writer, writeOutcomePieceworkAgreement.WriteDenied, jsonSerializerOptions);
            }

            if (writeOutcomePieceworkAgreement.WriteFailed != null)
            {
                WriteFailedJsonConverter writeFailedJsonConverter = (WriteFailedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePieceworkAgreement.WriteFailed.GetType()));
                writeFailedJsonConverter.WriteProperties(writer, writeOutcomePieceworkAgreement.WriteFailed, jsonSerializerOptions);
            }

            // The wrapper's own WriteProperties is empty. The JSON content comes entirely from the
            // outcome members written above.
            WriteProperties(writer, writeOutcomePieceworkAgreement, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomePieceworkAgreement" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePieceworkAgreement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomePieceworkAgreement writeOutcomePieceworkAgreement, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
