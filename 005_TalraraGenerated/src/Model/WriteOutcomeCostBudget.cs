using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeCostBudget
    /// </summary>
    public class WriteOutcomeCostBudget : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostBudget" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostBudget(WriteOkCostBudget writeOkCostBudget)
        {
            // Each constructor sets exactly one variant, so an instance built through them holds a
            // single outcome. The public setters can still set more than one.
            WriteOkCostBudget = writeOkCostBudget;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostBudget" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostBudget(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostBudget" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostBudget(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostBudget" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostBudget(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostBudget" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostBudget(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOutcomeCostBudget" /> class.&lt;br/&gt; Private constructor for internal use.&lt;br&gt; Properties required by the API are passed as method parameters and should always be required by the caller.
        /// </summary>
        internal WriteOutcomeCostBudget(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // This is a case-sensitive, ordinal match. Any other string throws, including the
            // discriminators the converter accepts for the other variants.
            if (value.Equals("error"))
                return KindEnum.Error;

            // This throws NotImplementedException rather than a JSON exception, so callers
            // catching JsonException will not see it.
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
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // The same match as KindEnumFromString, but returns null instead of throwing. The
            // converter relies on this to turn a bad value into a JsonException.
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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // The throw below can only be reached with a value cast from an integer that names no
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

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkCostBudget
        /// </summary>
        public WriteOkCostBudget? WriteOkCostBudget { get; set; }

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
        /// Gets or Sets Kind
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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Variant contents are not included. Every instance prints the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeCostBudget {\n");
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
            // This always yields no results. Variant objects are not validated from here.
            return BaseValidate(validationContext);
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
    /// A Json converter for type <see cref="WriteOutcomeCostBudget" />
    /// </summary>
    public class WriteOutcomeCostBudgetJsonConverter : JsonConverter<WriteOutcomeCostBudget>
    {

        /// <summary>
        /// Returns a WriteOutcomeCostBudget from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override WriteOutcomeCostBudget Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOutcomeCostBudget.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkCostBudget? writeOkCostBudget = null;
            WriteQueued? writeQueued = null;

            // The discriminator pass runs on a copy of the reader, a struct, so the main reader
            // stays on the opening token for the property pass below.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // The pass ends at the token that closes the starting object, found by matching
                // its depth. Nested objects that close earlier do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // An array start is also accepted. Its closing bracket ends the pass in the same
                // way as an object's closing brace.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only properties one level below the start token count. A "kind" inside a nested
                // value is never taken as the discriminator.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // This moves from the property name to its value, so GetString below reads the
                    // value and not the name.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString on a value that is not a string or null throws from the
                        // reader, so a non-string "kind" fails the whole read here.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            // Each variant is deserialized from another copy taken at the start
                            // token. The variant converter then sees the whole object, including
                            // "kind", and the main reader is not moved.
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        // The "error" discriminator selects WriteFailed. There is no "failed"
                        // string.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        // The "ok" discriminator selects WriteOkCostBudget, the variant specific
                        // to this outcome type.
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkCostBudget = utf8JsonReader;
                            writeOkCostBudget = JsonSerializer.Deserialize<WriteOkCostBudget>(ref utf8JsonReaderWriteOkCostBudget, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The second pass reads with the real reader, so when Read returns, the reader sits on
            // the closing token, as JsonConverter requires.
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

                    // Every property other than "kind" is skipped at this level. Variant fields
                    // are read only by the variant deserialization above.
                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();

                            // A JSON null for "kind" leaves the option unset, so it is reported
                            // below as missing rather than as null.
                            if (kindRawValue != null)
                            {
                                WriteOutcomeCostBudget.KindEnum? kindTest = WriteOutcomeCostBudget.KindEnumFromStringOrDefault(kindRawValue);
                                // A string that KindEnumFromStringOrDefault does not map is
                                // rejected here as a JsonException.
                                if (kindTest == null)
                                    throw new JsonException();

                                kind = new Option<WriteOutcomeCostBudget.KindEnum?>(kindTest);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent "kind" throws ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCostBudget.", nameof(kind));

            // Never true as the code stands, because the option is only set from a non-null
            // kindTest. It is kept as a guard.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCostBudget.");

            // These checks follow the order of the discriminator branches above. If "kind"
            // appeared more than once, the first non-null variant in this order wins.
            if (writeBlocked != null)
                return new WriteOutcomeCostBudget(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCostBudget(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCostBudget(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCostBudget(writeLocked);

            if (writeOkCostBudget != null)
                return new WriteOutcomeCostBudget(writeOkCostBudget);

            if (writeQueued != null)
                return new WriteOutcomeCostBudget(writeQueued);

            // This is reached when "kind" was read but the variant deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a WriteOutcomeCostBudget
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCostBudget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeCostBudget writeOutcomeCostBudget, JsonSerializerOptions jsonSerializerOptions)
        {
            // The variant's own properties are written flat into this one object, not nested under
            // a property name.
            writer.WriteStartObject();

            if (writeOutcomeCostBudget.WriteOkCostBudget != null)
                ((WriteOkCostBudgetJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostBudget.WriteOkCostBudget.GetType()))).WriteProperties(writer, writeOutcomeCostBudget.WriteOkCostBudget, jsonSerializerOptions);
            // Every non-null variant is written in turn, so an instance with several variants set
            // produces their properties merged into one object.
            if (writeOutcomeCostBudget.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostBudget.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCostBudget.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCostBudget.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostBudget.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCostBudget.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCostBudget.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostBudget.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCostBudget.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCostBudget.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostBudget.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCostBudget.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeCostBudget.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCostBudget.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCostBudget.WriteFailed, jsonSerializerOptions);
            // This adds this type's own properties, which is currently nothing.
            WriteProperties(writer, writeOutcomeCostBudget, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeCostBudget
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCostBudget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeCostBudget writeOutcomeCostBudget, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
