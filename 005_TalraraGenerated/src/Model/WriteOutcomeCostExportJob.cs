/*
 * Wraps a write result that is exactly one of six outcome objects, and maps it to and from a
 * single JSON object whose "kind" string selects the outcome. Read scans ahead with a copy of the
 * reader to find the top-level "kind". It then deserializes the matching outcome from another copy
 * positioned on the opening token. Afterwards it advances the real reader to the end, validating
 * "kind" as it goes. Write flattens the set outcome's members into one object by calling that
 * outcome's converter.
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
    /// The internal constructors each set one outcome and leave the other five null. The public
    /// setters allow more to be set later, and Write then emits every set outcome into the same
    /// object.
    /// </summary>
    public class WriteOutcomeCostExportJob : IValidatableObject
    {
        /// <summary>
        /// Used by Read for the kind "ok".
        /// </summary>
        internal WriteOutcomeCostExportJob(WriteOkCostExportJob writeOkCostExportJob)
        {
            WriteOkCostExportJob = writeOkCostExportJob;
        }

        internal WriteOutcomeCostExportJob(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        internal WriteOutcomeCostExportJob(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        internal WriteOutcomeCostExportJob(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        internal WriteOutcomeCostExportJob(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// Used by Read for the kind "error"; no outcome is named after Error.
        /// </summary>
        internal WriteOutcomeCostExportJob(WriteFailed writeFailed)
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
            // Comparison is ordinal and case-sensitive: "Queued" matches nothing and reaches the
            // exception. Passing null throws NullReferenceException on the first Equals.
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

            // An unrecognised string raises NotImplementedException here; Read relies on the
            // OrDefault form instead.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same checks as above, but no match returns null. Read converts that null into
            // JsonException. A null argument still throws on Equals.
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
            // Maps each member back to its JSON text, for example KindEnum.Denied (6) to "denied".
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

            // Only a value outside 1 to 6 gets here, such as (KindEnum)7.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets WriteOkCostExportJob
        /// </summary>
        public WriteOkCostExportJob WriteOkCostExportJob { get; set; }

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
            // Prints the class name and empty braces only; no outcome values appear.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeCostExportJob {\n");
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
            // Explicit interface member, reached only through IValidatableObject.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {

            // Nothing is checked, so the result is always empty, even with no outcome set.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeCostExportJob" />
    /// </summary>
    public class WriteOutcomeCostExportJobJsonConverter : JsonConverter<WriteOutcomeCostExportJob>
    {
        /// <summary>
        /// Instantiates a new WriteOutcomeCostExportJobJsonConverter
        /// </summary>
        public WriteOutcomeCostExportJobJsonConverter()
        {
        }
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeCostExportJob" />
        /// </summary>
        public override WriteOutcomeCostExportJob Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token. Members of this object report one more: a root object is 0
            // and its "kind" name is 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check, but it has no property names at depth plus one.
            // The reader walks it to EndArray and then throws for the missing kind.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // IsSet stays false until a non-null "kind" string is parsed in the second pass.
            Option<WriteOutcomeCostExportJob.KindEnum?> kind = default;
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkCostExportJob writeOkCostExportJob = default;
            WriteQueued writeQueued = default;

            // Assigning the struct copies the reader's state, so this look-ahead leaves the
            // caller's reader where it was.
            Utf8JsonReader utf8JsonReaderOrigin = utf8JsonReader;

            while (utf8JsonReaderOrigin.Read())
            {
                // Ends the scan on the closing token at the start depth; closers of nested objects
                // or arrays are deeper and are skipped.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrigin.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                // Restricts matching to direct members, so a nested object's own "kind" is not
                // taken.
                if (utf8JsonReaderOrigin.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrigin.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOrigin.GetString();

                    // Moves from the name to its value.
                    utf8JsonReaderOrigin.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // A JSON null yields a null discriminator that matches no outcome. A
                        // non-string value such as a number makes GetString throw
                        // InvalidOperationException.
                        string? discriminator = utf8JsonReaderOrigin.GetString();

                        // Every branch is tested and the scan continues after a match, so a
                        // duplicated "kind" key can deserialize two outcomes.
                        if (discriminator?.Equals("blocked") == true)
                        {
                            // Copied from the reader still resting on the start token, so the
                            // outcome's own deserializer reads the complete object.
                            Utf8JsonReader utf8JsonReaderBlocked = utf8JsonReader;
                            // The ! suppresses only the nullable warning. A null result keeps the
                            // variable null and may end in the final JsonException.
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderBlocked, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions)!;
                        }

                        // The "error" discriminator produces WriteFailed.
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
                            writeOkCostExportJob = JsonSerializer.Deserialize<WriteOkCostExportJob>(ref utf8JsonReaderOk, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Runs on the real reader so that it finishes on the closing token, as the converter
            // contract expects. This pass also records kind.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();

                    utf8JsonReader.Read();

                    // Plain == here matches the ordinal comparison of the first pass.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A null "kind" leaves the Option unset. Text naming no kind throws
                        // JsonException via ?? throw.
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeCostExportJob.KindEnum?>(WriteOutcomeCostExportJob.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            // A missing or null "kind" surfaces as ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCostExportJob.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCostExportJob.");

            // When several outcomes were filled, the first non-null in the order blocked, denied,
            // failed, locked, ok, queued wins.
            if (writeBlocked != null)
                return new WriteOutcomeCostExportJob(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCostExportJob(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCostExportJob(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCostExportJob(writeLocked);

            if (writeOkCostExportJob != null)
                return new WriteOutcomeCostExportJob(writeOkCostExportJob);

            if (writeQueued != null)
                return new WriteOutcomeCostExportJob(writeQueued);

            // Reached when kind parsed but the matching outcome deserialized to null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeCostExportJob" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeCostExportJob writeOutcomeCostExportJob, JsonSerializerOptions jsonSerializerOptions)
        {
            // One object receives every set outcome's members directly, with no nested property
            // per outcome.
            writer.WriteStartObject();

            // Finds the first converter in the options that can convert the outcome's runtime
            // type. If there is none, First throws InvalidOperationException. If the found
            // converter is of a different class, the cast throws InvalidCastException.
            if (writeOutcomeCostExportJob.WriteOkCostExportJob != null)
                ((WriteOkCostExportJobJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostExportJob.WriteOkCostExportJob.GetType()))).WriteProperties(writer, writeOutcomeCostExportJob.WriteOkCostExportJob, jsonSerializerOptions);
            if (writeOutcomeCostExportJob.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostExportJob.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCostExportJob.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCostExportJob.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostExportJob.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCostExportJob.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCostExportJob.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostExportJob.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCostExportJob.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCostExportJob.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostExportJob.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCostExportJob.WriteDenied, jsonSerializerOptions);
            // Outcomes are written in the order ok, queued, locked, blocked, denied, failed.
            // Several set outcomes all write into the same object.
            if (writeOutcomeCostExportJob.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostExportJob.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCostExportJob.WriteFailed, jsonSerializerOptions);

            // The empty WriteProperties below adds no members, including no kind.
            WriteProperties(writer, writeOutcomeCostExportJob, jsonSerializerOptions);
            // Ends the object begun at the top of Write.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeCostExportJob" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeCostExportJob writeOutcomeCostExportJob, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
