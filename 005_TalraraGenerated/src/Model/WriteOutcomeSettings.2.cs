/*
 * Models a write outcome built around one of six branch objects, chosen by the JSON "kind"
 * property, and converts it to and from JSON. Read scans a copy of the reader for a top-level
 * "kind" and deserializes the matching branch from a second copy that still sits on the start
 * token. It then walks the caller's reader to the closing token, checking "kind" against KindEnum,
 * and wraps the filled branch through one of the internal constructors. Write opens one JSON
 * object and merges into it the members of every non-null branch, using each branch's own
 * registered converter. KindEnum and its three static helpers translate between enum members and
 * the JSON strings.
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
    /// WriteOutcomeSettings
    /// </summary>
    public class WriteOutcomeSettings : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 1,

            /// <summary>
            /// Enum Queued for value: queued
            /// </summary>
            Queued = 2,

            /// <summary>
            /// Enum Locked for value: locked
            /// </summary>
            Locked = 3,

            /// <summary>
            /// Enum Blocked for value: blocked
            /// </summary>
            Blocked = 4,

            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 5,

            /// <summary>
            /// Enum Failed for value: error
            /// </summary>
            Failed = 6,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 7,
        }

        /// <summary>
        /// Each internal constructor sets one branch property and leaves the other five null; Read
        /// calls the one that matches the branch it deserialized.
        /// </summary>
        internal WriteOutcomeSettings(WriteOkSettings writeOkSettings)
        {
            WriteOkSettings = writeOkSettings;
        }
        internal WriteOutcomeSettings(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }
        internal WriteOutcomeSettings(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }
        internal WriteOutcomeSettings(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }
        internal WriteOutcomeSettings(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }
        internal WriteOutcomeSettings(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // Tests use string.Equals, which is ordinal and case-sensitive, so "OK" matches
            // nothing; a null value throws NullReferenceException at this first call.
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
            // The tests run top to bottom and the first match returns, so "error" yields Failed
            // from this test.
            if (value.Equals("error"))
                return KindEnum.Failed;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Any string not listed above ends here; Read does not call this method but uses the
            // nullable variant below instead.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Runs the same ordered, case-sensitive tests as KindEnumFromString, but an unknown
            // string returns null instead of throwing; Read turns that null into its own
            // JsonException.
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
            // As in KindEnumFromString, "error" resolves to Failed at this test because it comes
            // first.
            if (value.Equals("error"))
                return KindEnum.Failed;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Reached by any string that matched none of the tests, e.g. "pending" or "Ok".
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Maps each member back to its JSON string; Failed and Error both give "error", so
            // Error written out and read back through KindEnumFromString comes back as Failed.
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
            if (value == KindEnum.Failed)
                return "error";

            if (value == KindEnum.Error)
                return "error";

            // Only a number outside 1..7 reaches this throw, e.g. default(KindEnum), which is 0
            // because no member has that value.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Branch holders. Each constructor fills one of them, but the setters are public, so
        /// several can be non-null at once, and Write then emits the members of all of them.
        /// </summary>
        public WriteOkSettings WriteOkSettings { get; set; }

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
            // Only the class name and braces are printed; no branch content appears in the result.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeSettings {\n");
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
            // The iterator is empty, so validation reports no results whichever branch is set.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeSettings" />
    /// </summary>
    public class WriteOutcomeSettingsJsonConverter : JsonConverter<WriteOutcomeSettings>
    {
        /// <summary>
        /// The methic to deserialize the instance.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeSettings Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token; this object's own property names sit one level deeper, and
            // both passes rely on that to skip nested properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a bare string, number or null token
            // throws JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so each loop stops at the end token of the same kind as the start token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset (IsSet false) unless the second pass finds a recognised string value for
            // "kind".
            Option<WriteOutcomeSettings.KindEnum?> kind = default;
            // Each holder is filled only when the discriminator equals its branch's string; the
            // order of the checks at the end decides which one is returned.
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkSettings? writeOkSettings = null;
            WriteQueued? writeQueued = null;

            // Utf8JsonReader is a struct, so this assignment copies the reading position; scanning
            // with the copy leaves the caller's reader on the start token for the branch copies
            // and for the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                // Ends the scan at the end token whose depth equals the start depth, which is the
                // one closing this value and not one of a nested object.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Example: a start object at depth 0 has its own property names at depth 1, so 0
                // == 1 - 1 holds; properties of a nested object at depth 2 fail the test and are
                // skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves onto the property's value token so that GetString reads the value and
                    // not the name.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName == "kind")
                    {
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a number, bool, object or array value.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        // The null-conditional call followed by == true keeps a null discriminator
                        // from matching any branch, so nothing is deserialized for it.
                        if (discriminator?.Equals("blocked") == true)
                        {
                            // Another copy of the caller's reader, still on the start token, lets
                            // the branch type read the whole object, "kind" included, without
                            // moving the caller's reader.
                            Utf8JsonReader utf8JsonReaderBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderBlocked, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions)!;
                        }

                        // The JSON string "error" selects the WriteFailed branch.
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
                            Utf8JsonReader utf8JsonReaderOkSettings = utf8JsonReader;
                            writeOkSettings = JsonSerializer.Deserialize<WriteOkSettings>(ref utf8JsonReaderOkSettings, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Second pass on the caller's reader itself. It has to stop on the matching end token,
            // because System.Text.Json requires a converter's Read to leave the reader on the last
            // token of the value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The same depth rule as in the first pass limits this to the object's own
                // top-level properties.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (propertyName == "kind")
                    {
                        // A JSON null "kind" is skipped, which leaves kind unset, so the
                        // required-property check below throws ArgumentException.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue == null)
                            continue;

                        // Unlike the first pass, this maps the string to the enum; "error" becomes
                        // Failed here.
                        WriteOutcomeSettings.KindEnum? kindValue = WriteOutcomeSettings.KindEnumFromStringOrDefault(kindRawValue);

                        // An unlisted string such as "pending" throws here, after the first pass
                        // has found no branch for it.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<WriteOutcomeSettings.KindEnum?>(kindValue);
                    }
                }
            }

            // Reached when the object has no top-level "kind", or only one whose value was JSON
            // null.
            if (!kind.IsSet)
            {
                throw new ArgumentException("Property is required for class WriteOutcomeSettings.", nameof(kind));
            }

            if (kind.IsSet && kind.Value == null)
            {
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeSettings.");
            }

            // If a repeated "kind" key filled more than one holder, the first non-null holder in
            // this order wins: blocked, denied, failed, locked, ok, queued.
            if (writeBlocked != null)
                return new WriteOutcomeSettings(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeSettings(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeSettings(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeSettings(writeLocked);

            if (writeOkSettings != null)
                return new WriteOutcomeSettings(writeOkSettings);

            if (writeQueued != null)
                return new WriteOutcomeSettings(writeQueued);

            // Thrown when none of the six holders was filled.
            throw new JsonException();
        }

        /// <summary>
        /// The method to serialize the instance.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeSettings"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeSettings writeOutcomeSettings, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every branch's members are written inside this single object, so the output is flat
            // and not nested under a branch name.
            writer.WriteStartObject();

            if (writeOutcomeSettings.WriteOkSettings != null)
            {
                // Takes the first registered converter whose CanConvert accepts the branch's
                // runtime type. First throws InvalidOperationException if there is none, and the
                // cast throws InvalidCastException if that first match is a converter of another
                // type.
                WriteOkSettingsJsonConverter converter = (WriteOkSettingsJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSettings.WriteOkSettings.GetType())).First();
                // WriteProperties writes only the branch's members, without braces of its own, so
                // they merge into the object opened above.
                converter.WriteProperties(writer, writeOutcomeSettings.WriteOkSettings, jsonSerializerOptions);
            }

            // Each non-null branch is handled in this fixed order; if several are set, all of
            // their members end up in the same object.
            if (writeOutcomeSettings.WriteQueued != null)
            {
                WriteQueuedJsonConverter converter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSettings.WriteQueued.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSettings.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomeSettings.WriteLocked != null)
            {
                WriteLockedJsonConverter converter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSettings.WriteLocked.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSettings.WriteLocked, jsonSerializerOptions);
            }

            if (writeOutcomeSettings.WriteBlocked != null)
            {
                WriteBlockedJsonConverter converter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSettings.WriteBlocked.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSettings.WriteBlocked, jsonSerializerOptions);
            }

            if (writeOutcomeSettings.WriteDenied != null)
            {
                WriteDeniedJsonConverter converter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSettings.WriteDenied.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSettings.WriteDenied, jsonSerializerOptions);
            }

            if (writeOutcomeSettings.WriteFailed != null)
            {
                WriteFailedJsonConverter converter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.Where(option => option.CanConvert(writeOutcomeSettings.WriteFailed.GetType())).First();
                converter.WriteProperties(writer, writeOutcomeSettings.WriteFailed, jsonSerializerOptions);
            }

            // This type's own WriteProperties has an empty body, so it adds nothing before the
            // closing brace.
            WriteProperties(writer, writeOutcomeSettings, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeSettings
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeSettings"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeSettings writeOutcomeSettings, JsonSerializerOptions jsonSerializerOptions)
        {

        }
    }
}
