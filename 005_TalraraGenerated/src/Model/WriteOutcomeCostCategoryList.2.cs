/*
 * Holds the result of a write as one of six alternative outcome objects, and converts it to and
 * from one flat JSON object that carries a "kind" string. Reading takes two passes. A copied
 * reader looks ahead for the top-level "kind" and deserializes the matching variant from a second
 * copy that starts at the object's opening token. The real reader is then walked to the closing
 * token while "kind" is parsed and checked. Writing merges each set variant's members into a
 * single object through that variant's own converter.
 */
using System;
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
    /// Each internal constructor fills exactly one of the six variant properties and leaves the
    /// other five null. The setters are public, so a caller can still fill more than one
    /// afterwards, and Write would then emit all of them into the same object.
    /// </summary>
    public class WriteOutcomeCostCategoryList : IValidatableObject
    {
        /// <summary>
        /// Chosen by Read when the "kind" value is "ok".
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteOkCostCategoryList writeOkCostCategoryList)
        {
            WriteOkCostCategoryList = writeOkCostCategoryList;
        }

        internal WriteOutcomeCostCategoryList(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeCostCategoryList(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeCostCategoryList(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeCostCategoryList(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// Chosen by Read for the kind "error"; no variant is named after Error.
        /// </summary>
        internal WriteOutcomeCostCategoryList(WriteFailed writeFailed)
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
        public static KindEnum KindEnumFromString(string value)
        {
            // Matches are ordinal and case-sensitive, so "OK" or " ok" falls through to the
            // exception. A null value throws NullReferenceException on the first Equals call.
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

            // Unknown text ends in NotImplementedException rather than JsonException; Read uses
            // the OrDefault form below instead.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Runs the same six checks as KindEnumFromString, but an unknown string yields null.
            // That null lets Read turn it into a JsonException through ?? throw. A null argument
            // still throws on Equals.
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
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Inverse of KindEnumFromString: for example KindEnum.Locked (4) gives "locked".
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

            // Reached only by a value outside 1 to 6, such as (KindEnum)0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets WriteOkCostCategoryList
        /// </summary>
        public WriteOkCostCategoryList WriteOkCostCategoryList { get; set; }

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
        public override string ToString()
        {
            // The text names the class only and shows none of the six variant properties, so two
            // different outcomes print the same string.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeCostCategoryList {\n");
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
            // Explicit implementation, so it is reached only through the IValidatableObject
            // interface, for example by Validator.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {

            // No rule is checked, so validation yields an empty sequence even when every variant
            // is null.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeCostCategoryList" />
    /// </summary>
    public class WriteOutcomeCostCategoryListJsonConverter : JsonConverter<WriteOutcomeCostCategoryList>
    {
        /// <summary>
        /// Instantiates a new WriteOutcomeCostCategoryListJsonConverter
        /// </summary>
        public WriteOutcomeCostCategoryListJsonConverter()
        {
        }
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeCostCategoryList" />
        /// </summary>
        public override WriteOutcomeCostCategoryList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. A property that belongs directly to this object sits one
            // level deeper: 0 for a root object, and 1 for its "kind" name.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Arrays pass this check, but an array has no property names at depth plus one. It is
            // walked to its end and then fails on the missing kind.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option separates "kind never seen" (IsSet false) from a parsed value.
            Option<WriteOutcomeCostCategoryList.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkCostCategoryList writeOkCostCategoryList = default;
            WriteQueued writeQueued = default;

            // Utf8JsonReader is a struct, so this assignment copies its position. The look-ahead
            // can read to the end without moving the caller's reader.
            Utf8JsonReader utf8JsonReaderOrigin = utf8JsonReader;

            while (utf8JsonReaderOrigin.Read())
            {
                // Stops only at the token that closes the starting object or array at the same
                // depth; closing tokens of nested values are deeper and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrigin.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                // Only direct members count; a "kind" inside a nested object is one level deeper
                // and is ignored.
                if (utf8JsonReaderOrigin.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrigin.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOrigin.GetString();

                    // Steps onto the property's value so that GetString reads it.
                    utf8JsonReaderOrigin.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // A JSON null gives a null discriminator, which matches nothing. A number
                        // or other non-string token makes GetString throw
                        // InvalidOperationException.
                        string? discriminator = utf8JsonReaderOrigin.GetString();

                        // The loop does not stop after a match, so a repeated "kind" key with
                        // different values can fill more than one variant.
                        if (discriminator?.Equals("blocked") == true)
                        {
                            // A fresh copy of the untouched reader, still on the opening token, so
                            // the variant deserializer sees the whole object, "kind" included.
                            Utf8JsonReader utf8JsonReaderBlocked = utf8JsonReader;
                            // The ! only silences the null warning. A deserialized null leaves the
                            // variable null, and that case can end in the final JsonException.
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderBlocked, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions)!;
                        }

                        // The "error" kind is read into WriteFailed.
                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("locked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderLocked, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderOk = utf8JsonReader;
                            writeOkCostCategoryList = JsonSerializer.Deserialize<WriteOkCostCategoryList>(ref utf8JsonReaderOk, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Second pass on the real reader. A JsonConverter's Read must leave the reader on the
            // closing token, and kind is parsed on the way there.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();

                    utf8JsonReader.Read();

                    // The == here gives the same ordinal, case-sensitive comparison as Equals in
                    // the first pass.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null kind leaves the Option unset. A string naming no kind throws
                        // JsonException through ?? throw.
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeCostCategoryList.KindEnum?>(WriteOutcomeCostCategoryList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            // A missing or null "kind" ends here with ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCostCategoryList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCostCategoryList.");

            // Only the first non-null variant is kept, in the order blocked, denied, failed,
            // locked, ok, queued.
            if (writeBlocked != null)
                return new WriteOutcomeCostCategoryList(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCostCategoryList(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCostCategoryList(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCostCategoryList(writeLocked);

            if (writeOkCostCategoryList != null)
                return new WriteOutcomeCostCategoryList(writeOkCostCategoryList);

            if (writeQueued != null)
                return new WriteOutcomeCostCategoryList(writeQueued);

            // Reached when kind was valid but the matching deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeCostCategoryList" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeCostCategoryList writeOutcomeCostCategoryList, JsonSerializerOptions jsonSerializerOptions)
        {
            // All variant members are written flat into this one object, with no wrapping property
            // per variant.
            writer.WriteStartObject();

            // Takes the first converter in the options whose CanConvert accepts the runtime type.
            // If none is registered, First throws InvalidOperationException; if the match is
            // another converter type, the cast throws InvalidCastException.
            if (writeOutcomeCostCategoryList.WriteOkCostCategoryList != null)
                ((WriteOkCostCategoryListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostCategoryList.WriteOkCostCategoryList.GetType()))).WriteProperties(writer, writeOutcomeCostCategoryList.WriteOkCostCategoryList, jsonSerializerOptions);
            if (writeOutcomeCostCategoryList.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostCategoryList.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCostCategoryList.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCostCategoryList.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostCategoryList.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCostCategoryList.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCostCategoryList.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostCategoryList.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCostCategoryList.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCostCategoryList.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostCategoryList.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCostCategoryList.WriteDenied, jsonSerializerOptions);
            // Variants are written in the order ok, queued, locked, blocked, denied, failed. If
            // more than one is set, all their members land in the same object.
            if (writeOutcomeCostCategoryList.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostCategoryList.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCostCategoryList.WriteFailed, jsonSerializerOptions);

            // This class's own WriteProperties is empty, so nothing, not even kind, is added at
            // this step.
            WriteProperties(writer, writeOutcomeCostCategoryList, jsonSerializerOptions);
            // Closes the object opened at the start of Write.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeCostCategoryList" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeCostCategoryList writeOutcomeCostCategoryList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
