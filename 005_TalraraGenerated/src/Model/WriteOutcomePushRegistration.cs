/*
 * Models a push-registration write outcome as a wrapper holding one of six variant objects, plus a
 * KindEnum naming the six "kind" strings, helpers converting between those strings and the enum,
 * and a paired JSON converter. Each internal constructor sets one variant property. The
 * converter's Read builds instances after checking the object's "kind" with
 * KindEnumFromStringOrDefault and deserializing the whole object into the variant that string
 * selects. Write flattens the set variant's properties into one JSON object through converters
 * found in the serializer options. Validation and ToString carry no variant data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomePushRegistration
    /// </summary>
    [JsonConverter(typeof(WriteOutcomePushRegistrationJsonConverter))]
    public class WriteOutcomePushRegistration : IValidatableObject
    {
        /// <summary>
        /// Each constructor fills exactly one variant property and leaves the other five null.
        /// Being internal, they can't be called from outside this assembly, so outside code can't
        /// construct the wrapper directly.
        /// </summary>
        internal WriteOutcomePushRegistration(WriteOkPushRegistration writeOkPushRegistration)
        {
            WriteOkPushRegistration = writeOkPushRegistration;
        }

        internal WriteOutcomePushRegistration(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomePushRegistration(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomePushRegistration(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomePushRegistration(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// The converter's Read routes the "error" kind to this WriteFailed constructor.
        /// </summary>
        internal WriteOutcomePushRegistration(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals(string) is ordinal and case-sensitive, so "Error" or " error" match
            // nothing. A null value throws NullReferenceException from the call itself.
            if (value.Equals("error"))
                return KindEnum.Error;

            // Any value that names no kind throws.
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

            // The message embeds the rejected value, e.g. "Could not convert value to type
            // KindEnum: 'OK'".
            throw new NotImplementedException($"Could not convert value to type {nameof(KindEnum)}: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This uses the same ordinal comparisons as KindEnumFromString, but an unknown string
            // returns null instead of throwing, and the converter's Read turns that null into
            // JsonException. Example: "queued" gives Queued, while "Queued" gives null.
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
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // The throw below is reachable only through a value cast from an integer that names no
            // member.
            if (value == KindEnum.Error)
                return "error";

            // Each member maps back to the exact string KindEnumFromString accepts, so a string to
            // enum to string round trip returns the input for all six kinds.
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
        /// Gets or Sets WriteOkPushRegistration
        /// </summary>
        public WriteOkPushRegistration? WriteOkPushRegistration { get; set; }

        /// <summary>
        /// Gets or Sets WriteQueued
        /// </summary>
        public WriteQueued? WriteQueued { get; set; }

        /// <summary>
        /// Gets or Sets WriteLocked
        /// </summary>
        public WriteLocked? WriteLocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteBlocked
        /// </summary>
        public WriteBlocked? WriteBlocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteDenied
        /// </summary>
        public WriteDenied? WriteDenied { get; set; }

        /// <summary>
        /// Gets or Sets WriteFailed
        /// </summary>
        public WriteFailed? WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text is the same for every instance, "class WriteOutcomePushRegistration
            // {\n}\n", because nothing is appended between the braces. It doesn't show which
            // variant is set.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomePushRegistration {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// <see cref="IValidatableObject.Validate(ValidationContext)"/>
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // As an explicit interface implementation, this is reachable only through an
            // IValidatableObject reference, and it hands the work to BaseValidate.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // This yields an empty sequence, so validation reports no errors for any instance, and
            // the variant objects aren't validated from here.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomePushRegistration" />
    /// </summary>
    public class WriteOutcomePushRegistrationJsonConverter : JsonConverter<WriteOutcomePushRegistration>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomePushRegistration" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override WriteOutcomePushRegistration Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth bounds the scan: properties of this object sit at currentDepth +
            // 1, and its closing token returns to currentDepth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start raises JsonException immediately.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind is filled only by the second pass. The six variant locals are filled only by
            // the first pass, at most one per "kind" occurrence.
            Option<WriteOutcomePushRegistration.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkPushRegistration? writeOkPushRegistration = default;
            WriteQueued? writeQueued = default;

            // Copying the struct reader lets the first pass read ahead while the caller's reader
            // stays on the start token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Property names deeper than one level are skipped. With an array start, every
                // element property is at least two levels deeper, so kind is never found and the
                // required-kind check later throws ArgumentException.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    // The value is read as a string only when the name is "kind", so other
                    // properties may hold any JSON type. A numeric or object "kind" value makes
                    // GetString throw InvalidOperationException.
                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("blocked") == true)
                        {
                            // This second copy starts from the original start token, so the
                            // variant's deserializer sees the complete object including "kind",
                            // and only the copy advances.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                    // The JSON value "error" selects WriteFailed.
                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("locked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkPushRegistration = utf8JsonReader;
                            writeOkPushRegistration = JsonSerializer.Deserialize<WriteOkPushRegistration>(ref utf8JsonReaderWriteOkPushRegistration, jsonSerializerOptions);
                        }

                    if (propertyName?.Equals("kind") == true)
                        if (utf8JsonReaderDiscriminator.GetString()?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                }
            }

            // The caller's reader must finish on this object's closing token, so this pass
            // consumes the whole object while validating "kind".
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
                            // JSON null makes GetString return null. Skipping it leaves kind
                            // unset, which later raises ArgumentException rather than
                            // JsonException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue == null)
                                continue;
                            // An example of a string naming no kind is "Ok", which returns null
                            // here. With two "kind" entries, the later one overwrites kind, and
                            // the first pass may have filled two variants.
                            WriteOutcomePushRegistration.KindEnum? kindRawValueEnum = WriteOutcomePushRegistration.KindEnumFromStringOrDefault(kindRawValue);
                            // Each kind maps to KindEnum here, so only a string that names no kind
                            // throws.
                            if (kindRawValueEnum == null)
                                throw new JsonException();

                            kind = new Option<WriteOutcomePushRegistration.KindEnum?>(kindRawValueEnum);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The required-property check runs only after the object has been fully consumed, so
            // the reader position is already past it when this throws.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomePushRegistration.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomePushRegistration.");

            // Variants are checked in the order blocked, denied, error, locked, ok, queued, and
            // the first non-null one is wrapped. For {"kind":"locked","until":5}, only writeLocked
            // was filled, so the WriteLocked constructor is used.
            if (writeBlocked != null)
                return new WriteOutcomePushRegistration(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomePushRegistration(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomePushRegistration(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomePushRegistration(writeLocked);

            if (writeOkPushRegistration != null)
                return new WriteOutcomePushRegistration(writeOkPushRegistration);

            if (writeQueued != null)
                return new WriteOutcomePushRegistration(writeQueued);

            // Every string KindEnumFromStringOrDefault accepts also has a first-pass branch, so
            // reaching here needs a valid kind whose variant deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomePushRegistration" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePushRegistration"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomePushRegistration writeOutcomePushRegistration, JsonSerializerOptions jsonSerializerOptions)
        {
            // The wrapper and its variant share this single JSON object; no nested property is
            // written for the variant.
            writer.WriteStartObject();

            // Each variant converter is found as the first options converter whose CanConvert
            // accepts the runtime type, then cast to its concrete type. First throws
            // InvalidOperationException if none is registered, and the cast throws
            // InvalidCastException if a different converter type matches first.
            if (writeOutcomePushRegistration.WriteOkPushRegistration != null)
                ((WriteOkPushRegistrationJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePushRegistration.WriteOkPushRegistration.GetType()))).WriteProperties(writer, writeOutcomePushRegistration.WriteOkPushRegistration, jsonSerializerOptions);
            if (writeOutcomePushRegistration.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePushRegistration.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomePushRegistration.WriteQueued, jsonSerializerOptions);
            if (writeOutcomePushRegistration.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePushRegistration.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomePushRegistration.WriteLocked, jsonSerializerOptions);
            if (writeOutcomePushRegistration.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePushRegistration.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomePushRegistration.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomePushRegistration.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePushRegistration.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomePushRegistration.WriteDenied, jsonSerializerOptions);
            if (writeOutcomePushRegistration.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomePushRegistration.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomePushRegistration.WriteFailed, jsonSerializerOptions);

            // This WriteProperties has an empty body, so the output holds only variant properties.
            // Several set variants all write into the same object, in the order ok, queued,
            // locked, blocked, denied, failed.
            WriteProperties(writer, writeOutcomePushRegistration, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomePushRegistration" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomePushRegistration"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomePushRegistration writeOutcomePushRegistration, JsonSerializerOptions jsonSerializerOptions)
        { }
    }
}
