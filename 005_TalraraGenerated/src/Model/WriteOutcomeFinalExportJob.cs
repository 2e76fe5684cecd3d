using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Type constraint for where type &#x60;WriteOkFinalExportJob|WriteQueued|WriteLocked|WriteBlocked|WriteDenied|WriteFailed&#x60; is expected.
    /// </summary>
    public class WriteOutcomeFinalExportJob : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Error for "error"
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
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Error" is rejected.
            if (value.Equals("error"))
                return KindEnum.Error;

            // The strict form throws for any other text. KindEnumFromStringOrDefault is the
            // non-throwing form used by the reader.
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
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum"/></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing, so the caller chooses the failure. The JSON reader
            // turns null into JsonException.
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
        /// <param name="value">The enum value.</param>
        /// <returns><see cref="KindEnum"/> in json format.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // KindEnum members start at 1. default(KindEnum) is therefore 0, which names no member
            // and reaches the throw below.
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
        /// Initializes a new instance of the <see cref="WriteOutcomeFinalExportJob" />.
        /// </summary>
        /// <param name="writeOkFinalExportJob"></param>
        internal WriteOutcomeFinalExportJob(WriteOkFinalExportJob? writeOkFinalExportJob)
        {
            // The constructors are internal and each sets exactly one variant, so an instance
            // built by the converter holds one outcome. The setters are public and can still set
            // several.
            WriteOkFinalExportJob = writeOkFinalExportJob;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeFinalExportJob" />.
        /// </summary>
        /// <param name="writeQueued"></param>
        internal WriteOutcomeFinalExportJob(WriteQueued? writeQueued)
        {
            WriteQueued = writeQueued;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeFinalExportJob" />.
        /// </summary>
        /// <param name="writeLocked"></param>
        internal WriteOutcomeFinalExportJob(WriteLocked? writeLocked)
        {
            WriteLocked = writeLocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeFinalExportJob" />.
        /// </summary>
        /// <param name="writeBlocked"></param>
        internal WriteOutcomeFinalExportJob(WriteBlocked? writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeFinalExportJob" />.
        /// </summary>
        /// <param name="writeDenied"></param>
        internal WriteOutcomeFinalExportJob(WriteDenied? writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeFinalExportJob" />.
        /// </summary>
        /// <param name="writeFailed"></param>
        internal WriteOutcomeFinalExportJob(WriteFailed? writeFailed)
        {
            WriteFailed = writeFailed;
        }
        /// <summary>
        /// Gets or Sets WriteOkFinalExportJob
        /// </summary>
        public WriteOkFinalExportJob? WriteOkFinalExportJob { get; set; }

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
            // Only the class name is printed; no variant content appears.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeFinalExportJob {\n");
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
            // Delegates to BaseValidate, which yields no results, so validation of this type
            // always passes.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // An iterator with only yield break returns an empty sequence, never null.
            yield break;
        }
    }

    /// <summary>
    /// Type constraint for where type &#x60;WriteOkFinalExportJob|WriteQueued|WriteLocked|WriteBlocked|WriteDenied|WriteFailed&#x60; is expected.
    /// </summary>
    public class WriteOutcomeFinalExportJobJsonConverter : JsonConverter<WriteOutcomeFinalExportJob>
    {
        public WriteOutcomeFinalExportJobJsonConverter()
        {
        }

        /// <summary>
        /// Same algorithm as the final-account converter: look ahead on a reader copy for "kind",
        /// deserialize the matching variant from the start token, then advance the real reader to
        /// the closing token.
        /// </summary>
        public override WriteOutcomeFinalExportJob Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Properties count only at exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeFinalExportJob.KindEnum?> kindOption = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkFinalExportJob? writeOkFinalExportJob = null;
            WriteQueued? writeQueued = null;

            // A struct copy: reading from it leaves the caller's reader on the opening token, so
            // each variant can restart from there.
            Utf8JsonReader utf8JsonReaderOnObject1 = utf8JsonReader;

            while (utf8JsonReaderOnObject1.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOnObject1.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOnObject1.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOnObject1.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOnObject1.CurrentDepth)
                {
                    break;
                }

                if (utf8JsonReaderOnObject1.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOnObject1.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOnObject1.GetString();
                    // Steps onto the value of the property just named. GetString needs a string or
                    // null token.
                    utf8JsonReaderOnObject1.Read();
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderOnObject1.GetString();

                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // A new copy per branch, taken from the unmoved original, hands the
                            // complete object to the variant's own deserializer.
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        // The wire value "error" selects WriteFailed.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeOkFinalExportJob = JsonSerializer.Deserialize<WriteOkFinalExportJob>(ref utf8JsonReader1, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReader1, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Consumes the object on the real reader. A converter that returns before its closing
            // token leaves the serializer out of position.
            while (utf8JsonReader.Read()
                && !(startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                && !(startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                )
            {
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // KindEnumFromStringOrDefault knows the six outcome tags. Any other text
                    // throws JsonException here.
                    if (propertyName == "kind")
                        if (utf8JsonReader.GetString() is string kindRawValue)
                            kindOption = new Option<WriteOutcomeFinalExportJob.KindEnum?>(WriteOutcomeFinalExportJob.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                }
            }

            // A missing "kind" is reported as ArgumentException naming "kind", not as
            // JsonException.
            if (!kindOption.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeFinalExportJob.", "kind");

            if (kindOption.IsSet && kindOption.Value == null)
                throw new ArgumentNullException("kind", "Property is not nullable for class WriteOutcomeFinalExportJob.");

            // Only one discriminator value exists per object, so at most one of these is non-null.
            if (writeBlocked != null)
                return new WriteOutcomeFinalExportJob(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeFinalExportJob(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeFinalExportJob(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeFinalExportJob(writeLocked);

            if (writeOkFinalExportJob != null)
                return new WriteOutcomeFinalExportJob(writeOkFinalExportJob);

            if (writeQueued != null)
                return new WriteOutcomeFinalExportJob(writeQueued);

            // Reached for an unknown or null discriminator, or when a variant deserialized to
            // null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeFinalExportJob"/>
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/> to use.</param>
        /// <param name="writeOutcomeFinalExportJob">The <see cref="WriteOutcomeFinalExportJob"/> instance to serialize.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> to use.</param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeFinalExportJob writeOutcomeFinalExportJob, JsonSerializerOptions jsonSerializerOptions)
        {
            // The outcome writes no wrapper of its own. Variant properties go straight into this
            // object.
            writer.WriteStartObject();

            // Resolves the variant converter from the options. First throws if none is registered,
            // and the cast throws if another converter matches first.
            if (writeOutcomeFinalExportJob.WriteOkFinalExportJob != null)
            {
                ((WriteOkFinalExportJobJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalExportJob.WriteOkFinalExportJob.GetType()))).WriteProperties(writer, writeOutcomeFinalExportJob.WriteOkFinalExportJob, jsonSerializerOptions);
            }
            if (writeOutcomeFinalExportJob.WriteQueued != null)
            {
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalExportJob.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeFinalExportJob.WriteQueued, jsonSerializerOptions);
            }

            if (writeOutcomeFinalExportJob.WriteLocked != null)
            {
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalExportJob.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeFinalExportJob.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeFinalExportJob.WriteBlocked != null)
            {
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalExportJob.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeFinalExportJob.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeFinalExportJob.WriteDenied != null)
            {
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalExportJob.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeFinalExportJob.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeFinalExportJob.WriteFailed != null)
            {
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeFinalExportJob.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeFinalExportJob.WriteFailed, jsonSerializerOptions);
            }
            // Runs after all variants, so anything it writes ends up last in the object.
            WriteProperties(writer, writeOutcomeFinalExportJob, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeFinalExportJob"/>
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/> to use.</param>
        /// <param name="writeOutcomeFinalExportJob">The <see cref="WriteOutcomeFinalExportJob"/> instance to serialize.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> to use.</param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeFinalExportJob writeOutcomeFinalExportJob, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
