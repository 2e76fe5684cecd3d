/*
 * Wraps a price-row write result that holds one of six outcome objects, chosen by the top-level
 * "kind" string, and serializes it with System.Text.Json. Read first uses a copied reader to find
 * "kind" and deserialize the entire object as WriteOkPriceRow, WriteQueued, WriteLocked,
 * WriteBlocked, WriteDenied or WriteFailed. It then advances the real reader to the closing token
 * while rejecting missing or unknown kinds. Write opens one JSON object and lets each non-null
 * member's converter write its fields into it. The static helpers convert KindEnum to and from its
 * lowercase strings.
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
    public partial class WriteOutcomePriceRow : IValidatableObject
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
            // Matching is ordinal and case-sensitive. "Queued" with a capital letter fails every
            // branch, and a null argument throws NullReferenceException at the first Equals.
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

            // An unmatched input ends here with NotImplementedException. Read never calls this
            // variant, so its failures come from the OrDefault form instead.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="KindEnum"/>, or null when it is unknown
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // An unmatched input returns null here instead of throwing. Read turns that null into
            // a JsonException for an unknown "kind".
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
            // Each named member maps back to the string KindEnumFromString accepts. For example,
            // KindEnum.Denied yields "denied", and that string parses back to Denied.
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

            // The numbering starts at 1, so the zero default or an out-of-range cast like
            // (KindEnum)9 falls through every check and throws.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// An instance built here has only WriteOkPriceRow set. The other five outcome properties
        /// stay null, and that null pattern is how Write picks what to emit.
        /// </summary>
        internal WriteOutcomePriceRow(WriteOkPriceRow writeOkPriceRow)
        {
            WriteOkPriceRow = writeOkPriceRow;
        }

        internal WriteOutcomePriceRow(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomePriceRow(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomePriceRow(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomePriceRow(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomePriceRow(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// The setters are public, so more than one outcome can be non-null. Write does not stop at
        /// the first one; it serializes all of them into one object.
        /// </summary>
        public WriteOkPriceRow WriteOkPriceRow { get; set; }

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
            // Only the class name and an empty brace pair are produced. None of the outcome
            // members are printed.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomePriceRow {\n");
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
            // The yielded sequence is always empty, because BaseValidate yields nothing.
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
    /// A Json converter for type <see cref="WriteOutcomePriceRow" />
    /// </summary>
    public class WriteOutcomePriceRowJsonConverter : JsonConverter<WriteOutcomePriceRow>
    {
        /// <summary>
        /// The ClassJsonConverter constructor
        /// </summary>
        public WriteOutcomePriceRowJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomePriceRow" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override WriteOutcomePriceRow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth captured here lets both loops stop at the end token that closes this value
            // and not at a nested one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start fails immediately with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomePriceRow.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkPriceRow? writeOkPriceRow = default;
            WriteQueued? writeQueued = default;

            // Copying the struct gives an independent cursor. The scan below consumes the copy
            // while the caller's reader keeps its place on the start token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only names at starting depth plus one count. With the object at depth 2, its own
                // "kind" is read at depth 3, and a nested "kind" at depth 4 is passed over.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // This moves from the name token to the value token that follows it.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // A JSON null kind gives null here, so no outcome is chosen. A number or
                        // object kind makes GetString throw InvalidOperationException.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("blocked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;

                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;

                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        // The "error" string produces a WriteFailed outcome.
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
                            // The per-branch copy starts again from the caller's reader at the
                            // opening token, so WriteOkPriceRow receives the full object with
                            // every field.
                            Utf8JsonReader utf8JsonReaderWriteOkPriceRow = utf8JsonReader;

                            writeOkPriceRow = JsonSerializer.Deserialize<WriteOkPriceRow>(ref utf8JsonReaderWriteOkPriceRow, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;

                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Only this loop advances the caller's reader, leaving it on the closing token as a
            // JsonConverter's Read must.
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
                            // A null raw kind skips validation and leaves the Option unset.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                WriteOutcomePriceRow.KindEnum? kindValue = WriteOutcomePriceRow.KindEnumFromStringOrDefault(kindRawValue);

                                // A string that is not one of the six values, such as "retry",
                                // throws JsonException here, even though the first pass simply
                                // ignored it.
                                if (kindValue == null)
                                    throw new JsonException();

                                kind = new Option<WriteOutcomePriceRow.KindEnum?>(kindValue);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // This throws ArgumentException, not JsonException, when "kind" is absent or null.
            // Array input also ends here, since an array holds no property names one level below
            // its start.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomePriceRow.", nameof(kind));

            if (kind.IsSet && !kind.Value.HasValue)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomePriceRow.");

            // If more than one outcome was filled, the checks run in the order blocked, denied,
            // failed, locked, ok, queued, and only the first non-null one is wrapped.
            if (writeBlocked != null)
                return new WriteOutcomePriceRow(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomePriceRow(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomePriceRow(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomePriceRow(writeLocked);

            if (writeOkPriceRow != null)
                return new WriteOutcomePriceRow(writeOkPriceRow);

            if (writeQueued != null)
                return new WriteOutcomePriceRow(writeQueued);

            // This point is reached when kind parsed correctly but none of the six
            // deserializations yielded a non-null object.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomePriceRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePriceRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomePriceRow writeOutcomePriceRow, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            if (writeOutcomePriceRow.WriteOkPriceRow != null)
            {
                // The converter lookup takes the first registered converter whose CanConvert
                // accepts the runtime type and casts it. A missing converter makes First throw
                // InvalidOperationException, and a different converter class makes the cast throw
                // InvalidCastException.
                WriteOkPriceRowJsonConverter writeOkPriceRowJsonConverter = (WriteOkPriceRowJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRow.WriteOkPriceRow.GetType()));
                // The member's fields go straight into the enclosing object opened by
                // WriteStartObject, not under a nested property.
                writeOkPriceRowJsonConverter.WriteProperties(writer, writeOutcomePriceRow.WriteOkPriceRow, jsonSerializerOptions);
            }

            if (writeOutcomePriceRow.WriteQueued != null)
            {
                WriteQueuedJsonConverter writeQueuedJsonConverter = (WriteQueuedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRow.WriteQueued.GetType()));
                writeQueuedJsonConverter.WriteProperties(writer, writeOutcomePriceRow.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomePriceRow.WriteLocked != null)
            {
                WriteLockedJsonConverter writeLockedJsonConverter = (WriteLockedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRow.WriteLocked.GetType()));
                writeLockedJsonConverter.WriteProperties(writer, writeOutcomePriceRow.WriteLocked, jsonSerializerOptions);
            }

            if (writeOutcomePriceRow.WriteBlocked != null)
            {
                WriteBlockedJsonConverter writeBlockedJsonConverter = (WriteBlockedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRow.WriteBlocked.GetType()));
                writeBlockedJsonConverter.WriteProperties(writer, writeOutcomePriceRow.WriteBlocked, jsonSerializerOptions);
            }

            if (writeOutcomePriceRow.WriteDenied != null)
            {
                WriteDeniedJsonConverter writeDeniedJsonConverter = (WriteDeniedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRow.WriteDenied.GetType()));
                writeDeniedJsonConverter.WriteProperties(writer, writeOutcomePriceRow.WriteDenied, jsonSerializerOptions);
            }

            if (writeOutcomePriceRow.WriteFailed != null)
            {
                WriteFailedJsonConverter writeFailedJsonConverter = (WriteFailedJsonConverter) jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePriceRow.WriteFailed.GetType()));
                writeFailedJsonConverter.WriteProperties(writer, writeOutcomePriceRow.WriteFailed, jsonSerializerOptions);
            }

            // This call adds nothing, because the wrapper's WriteProperties body is empty. The
            // object closes with only the members' fields inside.
            WriteProperties(writer, writeOutcomePriceRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomePriceRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePriceRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomePriceRow writeOutcomePriceRow, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
