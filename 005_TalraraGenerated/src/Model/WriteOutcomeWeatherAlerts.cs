/*
 * Wraps the result of a write that carries weather alerts as one of six variant objects, selected
 * by a JSON "kind" string, and provides the converter that reads and writes it. Each KindEnum
 * member has its own variant type, and "error" maps to WriteFailed. Read takes two passes over the
 * same object. A lookahead copy of the reader finds "kind" and deserializes the full object into
 * that variant, then the caller's reader is advanced to the closing token while "kind" is parsed
 * and checked. Write merges the properties of every non-null variant into a single JSON object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeWeatherAlerts
    /// </summary>
    public class WriteOutcomeWeatherAlerts : IValidatableObject
    {
        /// <summary>
        /// Defines KindEnum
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
        /// These internal constructors each set exactly one variant and leave the rest null. The
        /// converter's Read uses them to build its result.
        /// </summary>
        internal WriteOutcomeWeatherAlerts(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }
        internal WriteOutcomeWeatherAlerts(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }
        internal WriteOutcomeWeatherAlerts(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }
        internal WriteOutcomeWeatherAlerts(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }
        internal WriteOutcomeWeatherAlerts(WriteOkWeatherAlerts writeOkWeatherAlerts)
        {
            WriteOkWeatherAlerts = writeOkWeatherAlerts;
        }
        internal WriteOutcomeWeatherAlerts(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // This is an ordinal, case-sensitive match, and a null value throws
            // NullReferenceException. Only the kind strings are accepted.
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
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Null means text that names no kind. The converter turns that into a JsonException.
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
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Any cast value that names no member falls through to the throw.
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
        /// Gets or Sets WriteOkWeatherAlerts
        /// </summary>
        public WriteOkWeatherAlerts? WriteOkWeatherAlerts { get; set; }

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
            // The result holds only the class name, with no variant content, so it cannot tell one
            // outcome from another.
            var sb = new StringBuilder();
            sb.Append("class WriteOutcomeWeatherAlerts {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Explicit implementation that forwards to BaseValidate, so callers must go through an
            // IValidatableObject reference.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Produces no validation results, so every instance passes, whichever variant it
            // holds.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeWeatherAlerts" />
    /// </summary>
    public class WriteOutcomeWeatherAlertsJsonConverter : JsonConverter<WriteOutcomeWeatherAlerts>
    {
        /// <summary>
        /// Returns a WriteOutcomeWeatherAlerts from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeWeatherAlerts Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so both passes can recognize this object's own closing token and its direct
            // properties. For a root object the start and end tokens are at depth 0 and its
            // property names at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string or number, is rejected at once. An array
            // start is allowed, but its elements' properties are too deep to count, so it ends
            // with kind unset.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option keeps "kind never seen" (IsSet false) apart from a parsed value. Only a
            // non-null string in the second pass sets it.
            Client.Option<WriteOutcomeWeatherAlerts.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkWeatherAlerts? writeOkWeatherAlerts = null;
            WriteQueued? writeQueued = null;

            // The reader is a struct, so this is a separate copy. Reading ahead on it leaves the
            // caller's reader at the start token for the copies made below.
            Utf8JsonReader utf8JsonReaderUnionLookup = utf8JsonReader;

            while (utf8JsonReaderUnionLookup.Read())
            {
                // Type and depth must both match before the scan stops, so closing tokens of
                // nested objects or arrays do not end it early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderUnionLookup.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderUnionLookup.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderUnionLookup.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderUnionLookup.CurrentDepth)
                    break;

                // A property name one level below the start depth belongs to this object. Deeper
                // names, including any nested "kind", are ignored.
                if (utf8JsonReaderUnionLookup.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderUnionLookup.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReaderUnionLookup.GetString();
                    // After this Read the copy sits on the property value rather than its name.
                    utf8JsonReaderUnionLookup.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // If "kind" is a number or boolean, GetString throws
                            // InvalidOperationException. Each of the six KindEnum strings has a
                            // branch below, with "ok" selecting WriteOkWeatherAlerts and "error"
                            // selecting WriteFailed.
                            var kindRawValue = utf8JsonReaderUnionLookup.GetString();
                            if (kindRawValue == "blocked")
                            {
                                // Copying the caller's reader again gives Deserialize a start at
                                // the opening token, so the variant receives every property of the
                                // object, "kind" included.
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "denied")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "error")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "locked")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "ok")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeOkWeatherAlerts = JsonSerializer.Deserialize<WriteOkWeatherAlerts>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "queued")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The caller's reader must end on this object's closing token, or the serializer would
            // resume in the middle of the object. This loop walks it there and parses "kind" along
            // the way.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null skips the assignment and leaves kind unset. Text outside
                            // the six kinds throws JsonException through the null-coalescing
                            // throw. A repeated "kind" keeps its last value.
                            if (kindRawValue != null)
                                kind = new Client.Option<WriteOutcomeWeatherAlerts.KindEnum?>(WriteOutcomeWeatherAlerts.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing "kind" throws ArgumentException, so callers catching only JsonException
            // will not catch this case.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeWeatherAlerts.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeWeatherAlerts.");

            // Checked in a fixed order, and the first filled variant decides the result. Only a
            // repeated "kind" with different values can fill more than one. The final throw covers
            // the case where none was filled.
            if (writeBlocked != null)
                return new WriteOutcomeWeatherAlerts(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeWeatherAlerts(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeWeatherAlerts(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeWeatherAlerts(writeLocked);

            if (writeOkWeatherAlerts != null)
                return new WriteOutcomeWeatherAlerts(writeOkWeatherAlerts);

            if (writeQueued != null)
                return new WriteOutcomeWeatherAlerts(writeQueued);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a WriteOutcomeWeatherAlerts
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeWeatherAlerts"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeWeatherAlerts writeOutcomeWeatherAlerts, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every non-null variant writes into this single object, and an instance with all
            // variants null produces {}.
            writer.WriteStartObject();

            if (writeOutcomeWeatherAlerts.WriteOkWeatherAlerts != null)
            {
                // The variant's converter is looked up in the options by its runtime type and must
                // be registered there. First throws InvalidOperationException if no converter
                // accepts the type, and the cast fails if another converter class matches first.
                var writeOkWeatherAlertsConverter = (WriteOkWeatherAlertsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWeatherAlerts.WriteOkWeatherAlerts.GetType()));
                writeOkWeatherAlertsConverter.WriteProperties(writer, writeOutcomeWeatherAlerts.WriteOkWeatherAlerts, jsonSerializerOptions);
            }
            if (writeOutcomeWeatherAlerts.WriteQueued != null)
            {
                var writeQueuedConverter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWeatherAlerts.WriteQueued.GetType()));
                writeQueuedConverter.WriteProperties(writer, writeOutcomeWeatherAlerts.WriteQueued, jsonSerializerOptions);
            }
            if (writeOutcomeWeatherAlerts.WriteLocked != null)
            {
                var writeLockedConverter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWeatherAlerts.WriteLocked.GetType()));
                writeLockedConverter.WriteProperties(writer, writeOutcomeWeatherAlerts.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeWeatherAlerts.WriteBlocked != null)
            {
                var writeBlockedConverter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWeatherAlerts.WriteBlocked.GetType()));
                writeBlockedConverter.WriteProperties(writer, writeOutcomeWeatherAlerts.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeWeatherAlerts.WriteDenied != null)
            {
                var writeDeniedConverter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWeatherAlerts.WriteDenied.GetType()));
                writeDeniedConverter.WriteProperties(writer, writeOutcomeWeatherAlerts.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeWeatherAlerts.WriteFailed != null)
            {
                var writeFailedConverter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWeatherAlerts.WriteFailed.GetType()));
                writeFailedConverter.WriteProperties(writer, writeOutcomeWeatherAlerts.WriteFailed, jsonSerializerOptions);
            }

            // Called after all variant output. Its body is empty, so the wrapper contributes no
            // properties of its own.
            WriteProperties(writer, writeOutcomeWeatherAlerts, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeWeatherAlerts
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeWeatherAlerts"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeWeatherAlerts writeOutcomeWeatherAlerts, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
