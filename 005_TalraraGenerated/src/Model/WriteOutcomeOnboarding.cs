/*
 * Defines WriteOutcomeOnboarding, which holds one of six write results chosen by a "kind" string,
 * together with its JSON converter. Each internal constructor fills one variant property. The
 * converter's Read maps kind to a variant ("ok" to WriteOkOnboarding, "error" to WriteFailed, and
 * the rest by their own names), deserializes that variant from the whole object and wraps it.
 * Write flattens whichever variants are set into a single object through their own converters. The
 * static KindEnum helpers translate between the lowercase JSON strings and enum members, and Read
 * uses the non-throwing lookup to validate kind.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeOnboarding
    /// </summary>
    public class WriteOutcomeOnboarding : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor fills one variant slot and leaves the other five null. Read
        /// calls the constructor that matches the variant it deserialized.
        /// </summary>
        internal WriteOutcomeOnboarding(WriteOkOnboarding writeOkOnboarding)
        {
            WriteOkOnboarding = writeOkOnboarding;
        }

        internal WriteOutcomeOnboarding(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeOnboarding(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeOnboarding(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeOnboarding(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// WriteFailed is the slot filled when the JSON kind is "error".
        /// </summary>
        internal WriteOutcomeOnboarding(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case-sensitive, and only the kind strings are accepted. Any
            // other string throws NotImplementedException rather than ArgumentException.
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

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This is the non-throwing form the converter uses. It returns null for any other
            // string, and the caller turns that null into a JsonException.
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
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Each member is handled. An undefined cast value such as (KindEnum)0 falls through to
            // the throw.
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
        /// The setters are public, so more than one variant can be set after construction. Write
        /// emits every non-null one, while each constructor sets only one.
        /// </summary>
        public WriteOkOnboarding? WriteOkOnboarding { get; set; }

        public WriteQueued? WriteQueued { get; set; }

        public WriteLocked? WriteLocked { get; set; }

        public WriteBlocked? WriteBlocked { get; set; }

        public WriteDenied? WriteDenied { get; set; }

        public WriteFailed? WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // No property is appended, so every instance prints the same text whatever variant it
            // holds.
            sb.Append("class WriteOutcomeOnboarding {\n");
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
            // The explicit interface member forwards to BaseValidate, which is protected and so
            // also reachable from derived classes.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // yield break returns an empty sequence, so validation reports no error for this type
            // whether one variant, several or none is set.
            yield break;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter))]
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
    }
    /// <summary>
    /// Read chooses the variant from kind and then consumes the object. Write flattens the set
    /// variants into one object. Write casts to the variant converter classes, so those converters
    /// must be registered in the same options.
    /// </summary>
    public class WriteOutcomeOnboardingJsonConverter : JsonConverter<WriteOutcomeOnboarding>
    {
        public WriteOutcomeOnboardingJsonConverter()
        {
        }

        public override WriteOutcomeOnboarding Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The loops below stop at the close token found at this same depth, and the object's
            // direct property names are found one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar or null token at this position throws JsonException before any scanning.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<WriteOutcomeOnboarding.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkOnboarding? writeOkOnboarding = null;
            WriteQueued? writeQueued = null;

            // Copying the struct reader makes a look-ahead cursor. The original stays on the
            // opening token, so each variant can be deserialized from the start and the second
            // loop can walk the object again.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only names one level below the start are considered, so a kind inside a nested
                // object such as {"data":{"kind":"ok"}} does not choose the variant.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    // For {"kind":"locked","id":1} the name matches and "locked" selects
                    // WriteLocked. That type is then deserialized from the full object, not from
                    // the tokens after kind.
                    if (discriminator?.Equals("kind") ?? false)
                    {
                        // A JSON null value makes refStr null, and the ?? false guards turn every
                        // comparison false, so no slot is filled.
                        string? refStr = utf8JsonReaderDiscriminator.GetString();
                        if (refStr?.Equals("blocked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("error") ?? false)
                        {
                            // The JSON value "error" fills the WriteFailed slot.
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("ok") ?? false)
                        {
                            // The ok case deserializes WriteOkOnboarding, the variant specific to
                            // this union. The other five slots use the same result types as the
                            // other outcome classes.
                            Utf8JsonReader utf8JsonReaderWriteOkOnboarding = utf8JsonReader;
                            writeOkOnboarding = JsonSerializer.Deserialize<WriteOkOnboarding>(ref utf8JsonReaderWriteOkOnboarding, jsonSerializerOptions);
                        }

                        if (refStr?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The real reader now walks the object and ends on its closing token, as a converter
            // must. The look-ahead copy's position does not carry over to it.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (jsonPropertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A null kind is skipped here, which leaves the option unset and leads to
                        // ArgumentException instead of JsonException.
                        if (kindRawValue != null)
                        {
                            // The non-throwing lookup turns an unknown or wrongly cased string
                            // such as "Ok" into a JsonException, not the NotImplementedException
                            // that KindEnumFromString would raise.
                            WriteOutcomeOnboarding.KindEnum? kindValue = WriteOutcomeOnboarding.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Client.Option<WriteOutcomeOnboarding.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // A missing kind ends here, and so does every array input, since arrays hold no direct
            // property names.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class WriteOutcomeOnboarding.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeOnboarding.");

            // The checks run in a fixed order, so if duplicate kind properties filled two slots,
            // blocked wins over denied, then error, locked, ok and queued.
            if (writeBlocked != null)
                return new WriteOutcomeOnboarding(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeOnboarding(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeOnboarding(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeOnboarding(writeLocked);

            if (writeOkOnboarding != null)
                return new WriteOutcomeOnboarding(writeOkOnboarding);

            if (writeQueued != null)
                return new WriteOutcomeOnboarding(writeQueued);

            throw new JsonException();
        }

        public override void Write(Utf8JsonWriter writer, WriteOutcomeOnboarding writeOutcomeOnboarding, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds no kind or other property of its own. The object's contents come entirely
            // from the variant converters' WriteProperties.
            writer.WriteStartObject();

            // The converter for each set variant is the first entry whose CanConvert accepts its
            // runtime type, cast to the concrete class to reach WriteProperties. Enumerable.First
            // throws if no entry matches, and the cast throws if the first match is a different
            // converter class.
            if (writeOutcomeOnboarding.WriteOkOnboarding != null)
                ((WriteOkOnboardingJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeOnboarding.WriteOkOnboarding.GetType()))).WriteProperties(writer, writeOutcomeOnboarding.WriteOkOnboarding, jsonSerializerOptions);
            if (writeOutcomeOnboarding.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeOnboarding.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeOnboarding.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeOnboarding.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeOnboarding.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeOnboarding.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeOnboarding.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeOnboarding.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeOnboarding.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeOnboarding.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeOnboarding.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeOnboarding.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeOnboarding.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeOnboarding.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeOnboarding.WriteFailed, jsonSerializerOptions);
            // This type's WriteProperties writes nothing. When more than one slot is set, all
            // their properties land in the same object, in the order ok, queued, locked, blocked,
            // denied, failed.
            WriteProperties(writer, writeOutcomeOnboarding, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="WriteOutcomeOnboarding" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeOnboarding writeOutcomeOnboarding, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
