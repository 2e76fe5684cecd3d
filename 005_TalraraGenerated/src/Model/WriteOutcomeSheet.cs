/*
 * Models a write outcome for a sheet that holds one of six branch objects, chosen by the JSON
 * "kind" property, and converts it to and from JSON. Read first scans a copy of the reader for a
 * top-level "kind" and deserializes the matching branch from a fresh copy still on the start
 * token. It then moves the caller's reader to the closing token while mapping "kind" to KindEnum,
 * and passes the filled branch to an internal constructor. Write merges the members of every
 * non-null branch into one JSON object through the converters registered in the options. The three
 * static helpers translate KindEnum members to and from their JSON strings.
 */
#nullable enable

using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeSheet
    /// </summary>
    public class WriteOutcomeSheet : IValidatableObject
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
        /// Each internal constructor sets one branch property and leaves the rest null; Read calls
        /// the one that matches the branch it deserialized.
        /// </summary>
        internal WriteOutcomeSheet(WriteOkSheet writeOkSheet)
        {
            WriteOkSheet = writeOkSheet;
        }
        internal WriteOutcomeSheet(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }
        internal WriteOutcomeSheet(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }
        internal WriteOutcomeSheet(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }
        internal WriteOutcomeSheet(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }
        internal WriteOutcomeSheet(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // KindEnum lists every kind the converter recognises, each mapped to its JSON value.
            if (value.Equals("error"))
                return KindEnum.Error;

            // Tests use string.Equals, which is ordinal and case-sensitive, and they run in order,
            // with the first match returning.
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

            // Reached by any other string, e.g. "Error" or " ok"; a null value throws
            // NullReferenceException at the first Equals before getting here.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Any string that names no kind returns null here.
            if (value.Equals("error"))
                return KindEnum.Error;

            // Read calls this variant rather than KindEnumFromString, so an unknown string reaches
            // Read as null and not as an exception.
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

            // Example: "pending" fails all six tests and comes back as null.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Each member has its own string, so converting out and back returns the same member,
            // e.g. Queued gives "queued", which gives Queued.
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

            // Only numbers outside 1..6 reach this throw, e.g. default(KindEnum), which is 0
            // because no member has that value.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Branch holders. Constructors fill one each, but the public setters allow several to be
        /// non-null, in which case Write emits the members of all of them.
        /// </summary>
        public WriteOkSheet WriteOkSheet { get; set; }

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
            // Only the class name and braces are printed; branch content is left out.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeSheet {\n");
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
            // Delegates to BaseValidate so the explicit interface method and derived types get the
            // same results.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Empty iterator: no validation result is produced for any instance.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeSheet" />
    /// </summary>
    public class WriteOutcomeSheetJsonConverter : JsonConverter<WriteOutcomeSheet>
    {
        /// <summary>
        /// The methic to deserialize the instance.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeSheet Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token; top-level property names of this object sit at
            // currentDepth + 1, which the PropertyName checks test.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A token other than an object or array start, such as a bare string, throws
            // JsonException before any read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so each loop stops only at the end token that matches the start token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Remains unset unless the second pass maps a non-null "kind" string to a KindEnum
            // member.
            Option<WriteOutcomeSheet.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkSheet? writeOkSheet = null;
            WriteQueued? writeQueued = null;

            // Copying the struct copies the position, so this scan leaves the caller's reader on
            // the start token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                // Stops at the end token at the start depth, which is the one closing this value
                // and not a nested one.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Example: an object starting at depth 2 has its own keys at depth 3, and 2 == 3 -
                // 1 passes; keys inside a nested object at depth 4 are ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps from the property name onto its value.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName == "kind")
                    {
                        // GetString yields null for a JSON null and throws
                        // InvalidOperationException for non-string values such as numbers or
                        // objects.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        // The ?. with == true keeps a null discriminator from matching, so no
                        // branch is filled for it.
                        if (discriminator?.Equals("blocked") == true)
                        {
                            // Each branch deserializes from its own copy of the caller's reader,
                            // which starts on the start token and reads the whole object, "kind"
                            // included.
                            Utf8JsonReader utf8JsonReaderBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderBlocked, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions)!;
                        }

                        // The string "error" selects WriteFailed here, while the second pass maps
                        // the same string to KindEnum.Error.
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
                            Utf8JsonReader utf8JsonReaderOkSheet = utf8JsonReader;
                            writeOkSheet = JsonSerializer.Deserialize<WriteOkSheet>(ref utf8JsonReaderOkSheet, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // This pass moves the caller's reader to the matching end token and checks "kind"
            // against this class's KindEnum, which accepts every kind.
            while (utf8JsonReader.Read())
            {
                // A converter's Read must leave the caller's reader on the value's final token, so
                // this loop ends on the matching end token.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps "kind" keys of nested objects from being read as this
                // object's kind.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (propertyName == "kind")
                    {
                        // A JSON null "kind" is skipped, leaving kind unset so that the
                        // required-property check below throws ArgumentException.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue == null)
                            continue;

                        // Example: "queued" maps to KindEnum.Queued, and "Queued" maps to null
                        // because the match is case-sensitive.
                        WriteOutcomeSheet.KindEnum? kindValue = WriteOutcomeSheet.KindEnumFromStringOrDefault(kindRawValue);

                        // With KindEnum holding every kind, only a string that names none reaches
                        // this throw.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<WriteOutcomeSheet.KindEnum?>(kindValue);
                    }
                }
            }

            // Reached when no top-level "kind" exists, or only one whose value was JSON null.
            if (!kind.IsSet)
            {
                throw new ArgumentException("Property is required for class WriteOutcomeSheet.", nameof(kind));
            }

            if (kind.IsSet && kind.Value == null)
            {
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeSheet.");
            }

            // When a repeated "kind" key filled several holders, this order picks one: blocked,
            // denied, failed, locked, ok, queued.
            if (writeBlocked != null)
                return new WriteOutcomeSheet(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeSheet(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeSheet(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeSheet(writeLocked);

            if (writeOkSheet != null)
                return new WriteOutcomeSheet(writeOkSheet);

            if (writeQueued != null)
                return new WriteOutcomeSheet(writeQueued);

            // Thrown when no holder was filled in the first pass.
            throw new JsonException();
        }

        /// <summary>
        /// The method to serialize the instance.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeSheet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeSheet writeOutcomeSheet, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object is opened, and the members of every branch are written flat inside
            // it.
            writer.WriteStartObject();

            if (writeOutcomeSheet.WriteOkSheet != null)
            {
                // Picks the first registered converter that can convert the branch's runtime type.
                // First throws InvalidOperationException when none is registered, and the cast
                // throws InvalidCastException if that first match is another converter type.
                WriteOkSheetJsonConverter converter = (WriteOkSheetJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSheet.WriteOkSheet.GetType())).First();
                // WriteProperties emits only the branch's members, without braces, so they merge
                // into the surrounding object.
                converter.WriteProperties(writer, writeOutcomeSheet.WriteOkSheet, jsonSerializerOptions);
            }

            // Branches are handled in this fixed order; two non-null branches put both sets of
            // members into one object.
            if (writeOutcomeSheet.WriteQueued != null)
            {
                WriteQueuedJsonConverter converter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSheet.WriteQueued.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSheet.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomeSheet.WriteLocked != null)
            {
                WriteLockedJsonConverter converter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSheet.WriteLocked.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSheet.WriteLocked, jsonSerializerOptions);
            }

            if (writeOutcomeSheet.WriteBlocked != null)
            {
                WriteBlockedJsonConverter converter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSheet.WriteBlocked.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSheet.WriteBlocked, jsonSerializerOptions);
            }

            if (writeOutcomeSheet.WriteDenied != null)
            {
                WriteDeniedJsonConverter converter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSheet.WriteDenied.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSheet.WriteDenied, jsonSerializerOptions);
            }

            if (writeOutcomeSheet.WriteFailed != null)
            {
                WriteFailedJsonConverter converter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSheet.WriteFailed.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSheet.WriteFailed, jsonSerializerOptions);
            }

            // The empty WriteProperties of this type contributes nothing before the object is
            // closed.
            WriteProperties(writer, writeOutcomeSheet, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeSheet
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeSheet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeSheet writeOutcomeSheet, JsonSerializerOptions jsonSerializerOptions)
        {

        }
    }
}
