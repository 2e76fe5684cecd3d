/*
 * Models the outcome of a project-client invite write as a tagged union: a string "kind" field
 * picks which of six payload objects is held, each in its own property, while the others stay
 * null. The nested KindEnum and its three static helpers translate between the lowercase wire
 * strings and enum members. The JSON converter first scans a copy of the reader for a top-level
 * "kind" and deserializes the whole object into the matching payload type. It then advances the
 * real reader to the object's end while checking that "kind" names a known member. Writing
 * flattens whichever payloads are set into a single JSON object through their own converters'
 * WriteProperties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeProjectClientInvited
    /// </summary>
    public class WriteOutcomeProjectClientInvited : IValidatableObject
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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Comparison is ordinal and case-sensitive, so "OK" or " ok" fall through to the
            // exception; a null value throws NullReferenceException at this first call, before any
            // match is tried.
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

            // Unlike KindEnumFromStringOrDefault, an unknown string here is an error rather than a
            // null result.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same mapping as KindEnumFromString; the converter's Read uses this form so that it
            // can turn an unknown "kind" into a JsonException itself. A null argument still throws
            // here.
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

            // Reached for any string outside the six wire values, e.g. "Locked" with a capital L.
            return null;
        }

        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Inverse of KindEnumFromString: each declared member maps back to the exact lowercase
            // string that parses to it, so a round trip through both returns the same member.
            if (value == KindEnum.Error)
                return "error";

            // Only reachable with a value cast from an integer outside the declared members.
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

            // Reached only for numeric values outside 1..6, such as (KindEnum)0, which is the
            // default value of the enum type.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Each internal constructor fills exactly one payload property, which is how Read builds
        /// an instance; the other five keep their default of null.
        /// </summary>
        internal WriteOutcomeProjectClientInvited(WriteOkProjectClientInvited writeOkProjectClientInvited)
        {
            WriteOkProjectClientInvited = writeOkProjectClientInvited;
        }

        internal WriteOutcomeProjectClientInvited(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeProjectClientInvited(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeProjectClientInvited(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeProjectClientInvited(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomeProjectClientInvited(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// The six payload properties are public and settable, so code outside Read can leave
        /// several non-null at once; Write then emits all of them.
        /// </summary>
        public WriteOkProjectClientInvited WriteOkProjectClientInvited { get; set; }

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
            // The text holds only the class name and empty braces; none of the payload properties
            // appear in it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeProjectClientInvited {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the true if all the properties are valid, false otherwise
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Explicit interface implementation: callers reach it only through IValidatableObject,
            // and it returns BaseValidate's sequence unchanged.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// Helper method to hold the base validation logic
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        protected System.Collections.Generic.IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Produces an empty sequence, so validation never reports an error for this type.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeProjectClientInvited" />
    /// </summary>
    public class WriteOutcomeProjectClientInvitedJsonConverter : JsonConverter<WriteOutcomeProjectClientInvited>
    {
        /// <summary>
        /// Returns a WriteOutcomeProjectClientInvited from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeProjectClientInvited Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the end-of-container and top-level property checks below
            // compare against it, so tokens inside nested objects are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A StartArray is accepted, but its elements' property names sit two levels deeper
            // than this token, so no top-level "kind" is found and the required-property check
            // below throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Holds the validated "kind" from the second pass; stays unset when the property is
            // absent or JSON null.
            Option<WriteOutcomeProjectClientInvited.KindEnum?> kind = default;
            WriteBlocked writeBlocked = null;
            WriteDenied writeDenied = null;
            WriteFailed writeFailed = null;
            WriteLocked writeLocked = null;
            WriteOkProjectClientInvited writeOkProjectClientInvited = null;
            WriteQueued writeQueued = null;

            // Utf8JsonReader is a struct, so this assignment copies the reader's position; the
            // lookahead pass consumes the copy and leaves the caller's reader on the opening
            // token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only property names one level below the opening token count, so a "kind" inside
                // a nested object is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves onto the property's value; GetString below then throws
                    // InvalidOperationException if that value is a number, bool, object or array
                    // rather than a string or null.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        string discriminator = utf8JsonReaderDiscriminator.GetString();

                        // A JSON null gives a null discriminator and an unrecognised string
                        // matches no case; either way no payload is built here, and the second
                        // pass raises the error.
                        switch (discriminator)
                        {
                            // "blocked" selects WriteBlocked, while "error" selects WriteFailed;
                            // each case deserializes the entire object, not just the properties
                            // after "kind".
                            case "blocked":
                                // A fresh copy of the outer reader, still on the opening token,
                                // lets the payload type read the full object from its start
                                // without moving the scan's reader or the caller's.
                                Utf8JsonReader writeBlockedReader = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref writeBlockedReader, jsonSerializerOptions);
                                break;

                            case "denied":
                                Utf8JsonReader writeDeniedReader = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref writeDeniedReader, jsonSerializerOptions);
                                break;

                            case "error":
                                Utf8JsonReader writeFailedReader = utf8JsonReader;
                                writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref writeFailedReader, jsonSerializerOptions);
                                break;

                            case "locked":
                                Utf8JsonReader writeLockedReader = utf8JsonReader;
                                writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref writeLockedReader, jsonSerializerOptions);
                                break;

                            case "ok":
                                Utf8JsonReader writeOkProjectClientInvitedReader = utf8JsonReader;
                                writeOkProjectClientInvited = JsonSerializer.Deserialize<WriteOkProjectClientInvited>(ref writeOkProjectClientInvitedReader, jsonSerializerOptions);
                                break;

                            case "queued":
                                Utf8JsonReader writeQueuedReader = utf8JsonReader;
                                writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref writeQueuedReader, jsonSerializerOptions);
                                break;
                        }
                    }
                }
            }

            // Second pass on the caller's reader itself: it must finish on the matching EndObject
            // or EndArray so the serializer can continue after this value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (propertyName == "kind")
                    {
                        // A JSON null here leaves kind unset, which the required check below
                        // reports as an ArgumentException rather than a JsonException.
                        string kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            WriteOutcomeProjectClientInvited.KindEnum? kindValue = WriteOutcomeProjectClientInvited.KindEnumFromStringOrDefault(kindRawValue);
                            // An unknown string such as "pending" fails here, after the first pass
                            // has already skipped it without building a payload.
                            if (!kindValue.HasValue)
                                throw new JsonException();

                            kind = new Option<WriteOutcomeProjectClientInvited.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Reached when the object has no top-level "kind" or only a null one; e.g.
            // {"message":"x"} throws here.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeProjectClientInvited.", nameof(kind));

            if (kind.IsSet)
            {
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectClientInvited.");
            }

            // When the first pass filled more than one variable, as with an object carrying "kind"
            // twice, the earliest check here wins, so a blocked payload is preferred over an ok
            // one.
            if (writeBlocked != null)
                return new WriteOutcomeProjectClientInvited(writeBlocked);
            if (writeDenied != null)
                return new WriteOutcomeProjectClientInvited(writeDenied);
            if (writeFailed != null)
                return new WriteOutcomeProjectClientInvited(writeFailed);
            if (writeLocked != null)
                return new WriteOutcomeProjectClientInvited(writeLocked);
            if (writeOkProjectClientInvited != null)
                return new WriteOutcomeProjectClientInvited(writeOkProjectClientInvited);
            if (writeQueued != null)
                return new WriteOutcomeProjectClientInvited(writeQueued);

            // Reached only when every payload variable stayed null although kind passed
            // validation, for instance when the matching payload's deserialization returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a WriteOutcomeProjectClientInvited
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectClientInvited"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeProjectClientInvited writeOutcomeProjectClientInvited, JsonSerializerOptions jsonSerializerOptions)
        {
            // All set payloads are written into this one object, so their properties end up side
            // by side with no wrapper per payload.
            writer.WriteStartObject();

            // Takes the first registered converter that can handle the payload's runtime type and
            // casts it; First throws InvalidOperationException when none is registered, and the
            // cast throws InvalidCastException if a converter of another class matches first.
            if (writeOutcomeProjectClientInvited.WriteOkProjectClientInvited != null)
                ((WriteOkProjectClientInvitedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClientInvited.WriteOkProjectClientInvited.GetType()))).WriteProperties(writer, writeOutcomeProjectClientInvited.WriteOkProjectClientInvited, jsonSerializerOptions);
            // Write order is ok, queued, locked, blocked, denied, failed, which differs from the
            // precedence Read uses when picking a payload.
            if (writeOutcomeProjectClientInvited.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClientInvited.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeProjectClientInvited.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeProjectClientInvited.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClientInvited.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeProjectClientInvited.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeProjectClientInvited.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClientInvited.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeProjectClientInvited.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeProjectClientInvited.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClientInvited.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeProjectClientInvited.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeProjectClientInvited.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectClientInvited.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeProjectClientInvited.WriteFailed, jsonSerializerOptions);

            // Adds nothing, since this converter's WriteProperties body is empty; any "kind" in
            // the output comes only from the payload converters.
            WriteProperties(writer, writeOutcomeProjectClientInvited, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeProjectClientInvited
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectClientInvited"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeProjectClientInvited writeOutcomeProjectClientInvited, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
