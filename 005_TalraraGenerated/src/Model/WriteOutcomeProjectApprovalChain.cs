/*
 * Models the outcome of writing a project approval chain as a wrapper that holds one of six
 * results (ok, queued, locked, blocked, denied, error) and converts it to and from JSON. Each
 * internal constructor sets a single result, and the static helpers map the wire strings of the
 * "kind" field to KindEnum and back. The converter's Read finds "kind" on a copy of the reader and
 * deserializes the whole object as the matching result type. It then advances the real reader past
 * the object while checking "kind" against KindEnum. Write flattens the properties of every set
 * result into one JSON object through the result types' own converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeProjectApprovalChain
    /// </summary>
    public class WriteOutcomeProjectApprovalChain : IValidatableObject
    {
          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectApprovalChain" /> class.
          /// </summary>
          /// <param name="writeOkProjectApprovalChain"></param>
        internal WriteOutcomeProjectApprovalChain(WriteOkProjectApprovalChain writeOkProjectApprovalChain)
        {
            // Each constructor fills exactly one result property and leaves the other five null.
            // The converter's Read picks one of these constructors to build the instance it
            // returns.
            WriteOkProjectApprovalChain = writeOkProjectApprovalChain;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectApprovalChain" /> class.
          /// </summary>
          /// <param name="writeQueued"></param>
        internal WriteOutcomeProjectApprovalChain(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectApprovalChain" /> class.
          /// </summary>
          /// <param name="writeLocked"></param>
        internal WriteOutcomeProjectApprovalChain(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectApprovalChain" /> class.
          /// </summary>
          /// <param name="writeBlocked"></param>
        internal WriteOutcomeProjectApprovalChain(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectApprovalChain" /> class.
          /// </summary>
          /// <param name="writeDenied"></param>
        internal WriteOutcomeProjectApprovalChain(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }

          /// <summary>
          /// Initializes a new instance of the <see cref="WriteOutcomeProjectApprovalChain" /> class.
          /// </summary>
          /// <param name="writeFailed"></param>
        internal WriteOutcomeProjectApprovalChain(WriteFailed writeFailed)
        {
            // Holds the "error" outcome: the JSON string "error" maps to WriteFailed, not to a
            // type named after it.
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
          /// <param name="value"></param>
          /// <returns>The json value as a <see cref="KindEnum"/></returns>
        public static WriteOutcomeProjectApprovalChain.KindEnum KindEnumFromString(string value)
        {
            // Compares ordinally and case-sensitively against the six wire strings. A null value
            // throws NullReferenceException at this first Equals.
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

            // Any other string, such as "Ok" or "pending", throws NotImplementedException instead
            // of returning a default.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

          /// <summary>
          /// Returns a <see cref="KindEnum"/>, or null if the value is unknown
          /// </summary>
          /// <param name="value"></param>
          /// <returns>The json value as a <see cref="KindEnum"/> or null</returns>
        public static WriteOutcomeProjectApprovalChain.KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Uses the same table as KindEnumFromString, but an unrecognised string yields null.
            // The converter turns that null into a JsonException.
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

            // Example: "Locked" differs in case from "locked", so it reaches this line and returns
            // null.
            return null;
        }

        /// <summary>
        /// Converts the enum type to the json value
        /// </summary>
        public static string KindEnumToJsonValue(WriteOutcomeProjectApprovalChain.KindEnum value)
        {
            // Inverse of KindEnumFromString: each member maps back to the exact string it is
            // parsed from, so a string-to-enum-to-string round trip gives the same text.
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

            // Only an integer cast to KindEnum outside 1 to 6, such as (KindEnum)0, reaches this
            // line.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

/// <summary>
        /// Casts the <see cref="WriteOutcomeProjectApprovalChain"/> to <see cref="WriteOkProjectApprovalChain"/>
        /// </summary>
        /// <returns><see cref="WriteOkProjectApprovalChain" /></returns>
        public WriteOkProjectApprovalChain? WriteOkProjectApprovalChain { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectApprovalChain"/> to <see cref="WriteQueued"/>
        /// </summary>
        /// <returns><see cref="WriteQueued" /></returns>
        public WriteQueued? WriteQueued { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectApprovalChain"/> to <see cref="WriteLocked"/>
        /// </summary>
        /// <returns><see cref="WriteLocked" /></returns>
        public WriteLocked? WriteLocked { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectApprovalChain"/> to <see cref="WriteBlocked"/>
        /// </summary>
        /// <returns><see cref="WriteBlocked" /></returns>
        public WriteBlocked? WriteBlocked { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectApprovalChain"/> to <see cref="WriteDenied"/>
        /// </summary>
        /// <returns><see cref="WriteDenied" /></returns>
        public WriteDenied? WriteDenied { get; set; }

        /// <summary>
        /// Casts the <see cref="WriteOutcomeProjectApprovalChain"/> to <see cref="WriteFailed"/>
        /// </summary>
        /// <returns><see cref="WriteFailed" /></returns>
        public WriteFailed? WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints only the class name inside braces. No result property appears, so every
            // instance produces the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOutcomeProjectApprovalChain {\n");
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
            // Passes on whatever BaseValidate yields. Since BaseValidate yields nothing,
            // validating any instance returns an empty sequence.
            foreach (var x in BaseValidate(validationContext))
                yield return x;
            yield break;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Protected so a derived class can reuse it; it adds no checks of its own.
            yield break;
        }
    }

    /// <summary>
    /// WriteOutcomeProjectApprovalChain
    /// </summary>
    public class WriteOutcomeProjectApprovalChainJsonConverter : JsonConverter<WriteOutcomeProjectApprovalChain>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeProjectApprovalChain"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeProjectApprovalChain Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Both passes use this depth. Property names of this object lie at depth + 1, and its
            // closing token comes back to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Rejects any value that is not the start of an object or array before reading
            // anything.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind records whether the field was read at all. The six result locals stay null
            // unless the discriminator pass fills one.
            Option<WriteOutcomeProjectApprovalChain.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkProjectApprovalChain? writeOkProjectApprovalChain = null;
            WriteQueued? writeQueued = null;

            // Copying the struct reader lets the scan for "kind" look through the whole object
            // without consuming the caller's reader.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only top-level names are considered; a "kind" inside another property's nested
                // object is skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    // If a top-level "kind" has a value that is a number or an object, GetString
                    // throws InvalidOperationException.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // On a match, the whole object is deserialized from a copy of the original
                        // reader, which still sits on the opening token. The result type therefore
                        // receives every property, including those before "kind"; for
                        // {"id":3,"kind":"ok"}, WriteOkProjectApprovalChain is given both fields.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();
                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkProjectApprovalChain = utf8JsonReader;
                            writeOkProjectApprovalChain = JsonSerializer.Deserialize<WriteOkProjectApprovalChain>(ref utf8JsonReaderWriteOkProjectApprovalChain, jsonSerializerOptions)!;
                        }
                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions)!;
                        }
                    }
                }
            }
            // Advances the caller's reader to the object's closing token, where a converter must
            // leave it. This pass only checks "kind"; its parsed value is not stored on the
            // result.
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

                    if (propertyName == "kind")
                    {
                        // A JSON null leaves kind unset, while an unrecognised string throws
                        // JsonException at once.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeProjectApprovalChain.KindEnum?>(WriteOutcomeProjectApprovalChain.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            // A missing "kind" ends in ArgumentException even when the rest of the body is well
            // formed.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeProjectApprovalChain.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectApprovalChain.");

            // When duplicate "kind" fields filled several locals, the first non-null in this order
            // wins: blocked, denied, error, locked, ok, queued.
            if (writeBlocked != null)
                return new WriteOutcomeProjectApprovalChain(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeProjectApprovalChain(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeProjectApprovalChain(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeProjectApprovalChain(writeLocked);

            if (writeOkProjectApprovalChain != null)
                return new WriteOutcomeProjectApprovalChain(writeOkProjectApprovalChain);

            if (writeQueued != null)
                return new WriteOutcomeProjectApprovalChain(writeQueued);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeProjectApprovalChain"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectApprovalChain"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            WriteOutcomeProjectApprovalChain writeOutcomeProjectApprovalChain,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object holds the properties of every non-null result, followed by whatever
            // the wrapper's own WriteProperties writes; its body writes nothing.
            writer.WriteStartObject();

            // Uses the first registered converter that can handle the runtime type. First throws
            // InvalidOperationException if none is registered, and the cast throws
            // InvalidCastException if a different converter type answers first.
            if (writeOutcomeProjectApprovalChain.WriteOkProjectApprovalChain != null)
                ((WriteOkProjectApprovalChainJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectApprovalChain.WriteOkProjectApprovalChain!.GetType())))
                    .WriteProperties(writer, writeOutcomeProjectApprovalChain.WriteOkProjectApprovalChain, jsonSerializerOptions);

            // Results are written in the order ok, queued, locked, blocked, denied, error. An
            // instance with two results set therefore emits both sets of properties into the same
            // object.
            if (writeOutcomeProjectApprovalChain.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectApprovalChain.WriteQueued!.GetType())))
                    .WriteProperties(writer, writeOutcomeProjectApprovalChain.WriteQueued, jsonSerializerOptions);

            if (writeOutcomeProjectApprovalChain.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectApprovalChain.WriteLocked!.GetType())))
                    .WriteProperties(writer, writeOutcomeProjectApprovalChain.WriteLocked, jsonSerializerOptions);

            if (writeOutcomeProjectApprovalChain.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectApprovalChain.WriteBlocked!.GetType())))
                    .WriteProperties(writer, writeOutcomeProjectApprovalChain.WriteBlocked, jsonSerializerOptions);

            if (writeOutcomeProjectApprovalChain.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectApprovalChain.WriteDenied!.GetType())))
                    .WriteProperties(writer, writeOutcomeProjectApprovalChain.WriteDenied, jsonSerializerOptions);

            if (writeOutcomeProjectApprovalChain.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectApprovalChain.WriteFailed!.GetType())))
                    .WriteProperties(writer, writeOutcomeProjectApprovalChain.WriteFailed, jsonSerializerOptions);

            WriteProperties(writer, writeOutcomeProjectApprovalChain, jsonSerializerOptions);
            // Ends the object that was started at the top of Write.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeProjectApprovalChain"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeProjectApprovalChain"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WriteOutcomeProjectApprovalChain writeOutcomeProjectApprovalChain,
            JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
