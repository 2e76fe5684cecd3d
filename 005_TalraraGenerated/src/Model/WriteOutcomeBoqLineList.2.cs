/*
 * Reads and writes a JSON write outcome whose top-level "kind" string chooses which of six payload
 * types the object holds. Read makes two passes over one object. A lookahead copy of the reader
 * finds each direct-child "kind" and deserializes the whole object as the matching payload type.
 * The caller's reader then walks to the closing token and checks that "kind" names a known tag.
 * The first filled payload, in a fixed order, is wrapped by a one-payload constructor. Write
 * flattens each non-null payload's properties into one JSON object, using that payload's own
 * converter from the serializer options.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeBoqLineList
    /// </summary>
    public partial class WriteOutcomeBoqLineList : IValidatableObject
    {

        /// <summary>
        /// Each internal constructor sets exactly one payload property and leaves the other five
        /// null, so an instance returned by Read carries a single payload; the public setters can
        /// later fill more than one.
        /// </summary>
        internal WriteOutcomeBoqLineList(WriteOkBoqLineList writeOkBoqLineList)
        {
            WriteOkBoqLineList = writeOkBoqLineList;
        }

        internal WriteOutcomeBoqLineList(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeBoqLineList(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeBoqLineList(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeBoqLineList(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        internal WriteOutcomeBoqLineList(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for &quot;error&quot;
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
        /// <param name="value">The raw value</param>
        /// <returns>A <see cref="KindEnum"/></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "OK" or " ok"
            // fall through to the throw; value must not be null, since calling Equals on a null
            // reference throws NullReferenceException.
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

            // Unknown tags raise NotImplementedException, not JsonException, so a caller catching
            // only serializer errors does not catch this one.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        /// <param name="value">The raw value</param>
        /// <returns>A <see cref="KindEnum"/></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing on any other string. The Read converter turns that
            // null into a JsonException.
            if (value.Equals("error"))
                return KindEnum.Error;
            // These six tags must stay in step with KindEnumFromString, KindEnumToJsonValue and
            // the discriminator tests in Read; a tag added in only one place is read by one path
            // and rejected by another.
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
        /// <param name="value">The enum value</param>
        /// <returns>A <see cref="string"/></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // The throw below is reached only by a value cast from an integer that names no
            // member.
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

            // default(KindEnum) is 0, which names no member, so a KindEnum field that was never
            // assigned also lands on this throw.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkBoqLineList
        /// </summary>
        public WriteOkBoqLineList? WriteOkBoqLineList { get; set; }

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
            // Only the class name and empty braces are written; no payload is printed, so two
            // instances with different payloads give identical text.
            var sb = new StringBuilder();
            sb.Append("class WriteOutcomeBoqLineList {\n");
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
            // BaseValidate yields nothing, so this returns no errors and does not validate the
            // payload properties itself.
            foreach (var x in BaseValidate(validationContext)) yield return x;
            yield break;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeBoqLineList" />
    /// </summary>
    public class WriteOutcomeBoqLineListJsonConverter : JsonConverter<WriteOutcomeBoqLineList>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeBoqLineList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeBoqLineList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is the reference for every later test. A property at currentDepth
            // + 1 is a direct child of this object, and an end token back at currentDepth closes
            // it. Example: for a top-level object currentDepth is 0, "kind" sits at depth 1, and a
            // nested object's own "kind" at depth 2 is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered on the opening token; a scalar or null token throws
            // JsonException here before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeBoqLineList.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = default;
            WriteDenied? writeDenied = default;
            WriteFailed? writeFailed = default;
            WriteLocked? writeLocked = default;
            WriteOkBoqLineList? writeOkBoqLineList = default;
            WriteQueued? writeQueued = default;

            // Utf8JsonReader is a struct, so this assignment copies its position; the lookahead
            // advances only the copy and leaves utf8JsonReader on the opening token, where the
            // payload deserializers and the second pass both start.
            Utf8JsonReader discriminatorReader = utf8JsonReader;
            while (discriminatorReader.Read())
            {
                // Stops at the closing token that matches the starting token at the starting
                // depth, so closing tokens of nested objects or arrays do not end the scan.
                if (startingTokenType == JsonTokenType.StartObject && discriminatorReader.TokenType == JsonTokenType.EndObject && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && discriminatorReader.TokenType == JsonTokenType.EndArray && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                if (discriminatorReader.TokenType == JsonTokenType.PropertyName && currentDepth == discriminatorReader.CurrentDepth - 1)
                {
                    string? propertyName = discriminatorReader.GetString();
                    // Steps from the property name to its value; a nested object or array value is
                    // then walked by the outer loop, and its inner property names fail the depth
                    // test.
                    discriminatorReader.Read();

                    // Several direct "kind" properties are each handled, so two different tags
                    // fill two payload slots and the return order below picks one.
                    if (propertyName?.Equals("kind") == true)
                    {
                        // GetString throws InvalidOperationException when the "kind" value is a
                        // number, bool, object or array, so such a kind fails here in the
                        // lookahead; "kind": null gives a null discriminator and fills no payload.
                        string? discriminator = discriminatorReader.GetString();
                        if (discriminator?.Equals("blocked") == true)
                        {
                            // Each payload is deserialized from a fresh copy of the untouched
                            // reader, so the payload type receives the whole object, "kind" and
                            // every sibling property included; the copy is then dropped.
                            Utf8JsonReader writeBlockedReader = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref writeBlockedReader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader writeDeniedReader = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref writeDeniedReader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader writeFailedReader = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref writeFailedReader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("locked") == true)
                        {
                            Utf8JsonReader writeLockedReader = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref writeLockedReader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader writeOkBoqLineListReader = utf8JsonReader;
                            writeOkBoqLineList = JsonSerializer.Deserialize<WriteOkBoqLineList>(ref writeOkBoqLineListReader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("queued") == true)
                        {
                            Utf8JsonReader writeQueuedReader = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref writeQueuedReader, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Moves the caller's reader itself to the matching closing token, because
            // System.Text.Json requires a converter to leave the reader on the last token of the
            // value, and the lookahead did not move it.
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
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null kind is skipped here, so kind stays unassigned and the
                            // object ends in the ArgumentException below rather than a
                            // JsonException.
                            if (kindRawValue != null)
                            {
                                WriteOutcomeBoqLineList.KindEnum? kindValue = WriteOutcomeBoqLineList.KindEnumFromStringOrDefault(kindRawValue);
                                // Any "kind" string that names no kind makes
                                // KindEnumFromStringOrDefault return null, so this throws.
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Option<WriteOutcomeBoqLineList.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // kind is assigned only after a recognized tag; a missing "kind" or "kind": null
            // reaches this check and raises ArgumentException, which is not a JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeBoqLineList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeBoqLineList.");

            // Returns follow a fixed precedence: blocked, denied, failed, locked, ok, queued.
            // Example: if duplicate "kind" properties "queued" then "blocked" filled two slots,
            // the blocked payload is returned and the queued one is dropped.
            if (writeBlocked != null)
                return new WriteOutcomeBoqLineList(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeBoqLineList(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeBoqLineList(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeBoqLineList(writeLocked);

            if (writeOkBoqLineList != null)
                return new WriteOutcomeBoqLineList(writeOkBoqLineList);

            if (writeQueued != null)
                return new WriteOutcomeBoqLineList(writeQueued);

            // Reached when kind was valid but every payload slot is still null, that is, when each
            // selected deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeBoqLineList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeBoqLineList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeBoqLineList writeOutcomeBoqLineList, JsonSerializerOptions jsonSerializerOptions)
        {
            // All payloads share this one JSON object; each non-null payload's WriteProperties
            // writes its members directly between the start and end, with no wrapping property
            // name, in the order ok, queued, locked, blocked, denied, failed.
            writer.WriteStartObject();
            // The converter is the first entry in jsonSerializerOptions.Converters whose
            // CanConvert accepts the payload's runtime type. First throws
            // InvalidOperationException when none matches, and the cast throws
            // InvalidCastException when an earlier converter of another class accepts the type
            // first.
            if (writeOutcomeBoqLineList.WriteOkBoqLineList != null)
                ((WriteOkBoqLineListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeBoqLineList.WriteOkBoqLineList.GetType()))).WriteProperties(writer, writeOutcomeBoqLineList.WriteOkBoqLineList, jsonSerializerOptions);
            if (writeOutcomeBoqLineList.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeBoqLineList.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeBoqLineList.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeBoqLineList.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeBoqLineList.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeBoqLineList.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeBoqLineList.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeBoqLineList.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeBoqLineList.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeBoqLineList.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeBoqLineList.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeBoqLineList.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeBoqLineList.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeBoqLineList.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeBoqLineList.WriteFailed, jsonSerializerOptions);
            // This converter's own WriteProperties is empty, so it adds no "kind" member; any
            // "kind" in the output comes from a payload converter.
            WriteProperties(writer, writeOutcomeBoqLineList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeBoqLineList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeBoqLineList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeBoqLineList writeOutcomeBoqLineList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
