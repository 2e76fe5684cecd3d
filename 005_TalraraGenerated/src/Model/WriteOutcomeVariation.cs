/*
 * Represents a write result holding one of six shapes, where each internal constructor fills
 * exactly one branch. The static kind helpers map the six JSON strings to KindEnum and back. The
 * converter's Read finds the top-level "kind" string and deserializes the whole object as the
 * branch it names. It then checks kind through KindEnumFromStringOrDefault while moving the real
 * reader to the object's end. Write merges every set branch's members into one flat object through
 * each branch's registered converter. The class itself adds no members, validation rules or
 * ToString content.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// API response value for Server
/// </summary>
public class WriteOutcomeVariation : IValidatableObject
{
    /// <summary>
    /// Each constructor sets one branch and leaves the other five null. Being internal, they cannot
    /// be called from outside this assembly, but the public setters can later fill further
    /// branches.
    /// </summary>
    internal WriteOutcomeVariation(WriteOkVariation writeOkVariation)
    {
        WriteOkVariation = writeOkVariation;
    }

    internal WriteOutcomeVariation(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeVariation(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeVariation(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeVariation(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeVariation(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// A converter for enum KindEnum
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // The comparison is ordinal. Each kind has a KindEnum member, and every other string
        // throws here.
        if (value.Equals("error"))
            return KindEnum.Error;

        // Matching is case-sensitive, so "Ok" with a capital letter falls through to the
        // exception.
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

        // An unknown value raises NotImplementedException rather than JsonException. The
        // converter's Read avoids this method and uses KindEnumFromStringOrDefault instead.
        throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    /// <summary>
    /// A converter for enum KindEnum
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // Same mapping as KindEnumFromString, but an unknown string such as "Queued" returns null
        // so the caller chooses the error. The value must not be null, since Equals is called on
        // it.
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
    /// A converter for enum KindEnum
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        // Inverse of KindEnumFromString: each member round-trips, for example KindEnum.Locked
        // gives "locked" and "locked" gives KindEnum.Locked.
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

        // Numbers without a member end here. Members start at 1, so default(KindEnum), which is 0,
        // throws instead of producing a string.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
    /// <summary>
    /// Gets or Sets WriteOkVariation
    /// </summary>
    public WriteOkVariation? WriteOkVariation { get; set; }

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
        // Prints only the class name; none of the six branches appears in the text.
        StringBuilder sb = new StringBuilder();
        sb.Append("class WriteOutcomeVariation {\n");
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
        // Delegates to BaseValidate, which yields no results, so validation always passes for any
        // combination of branches, including none.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // An empty iterator: no rule checks how many branches are set.
        yield break;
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
}

/// <summary>
/// API response value for Server
/// </summary>
public class WriteOutcomeVariationJsonConverter : JsonConverter<WriteOutcomeVariation>
{
    /// <summary>
    /// The converter has no fields, so one instance can serve every call.
    /// </summary>
    public WriteOutcomeVariationJsonConverter()
    {
    }


    /// <summary>
    /// Deserializes json to <see cref="WriteOutcomeVariation"/>
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override WriteOutcomeVariation? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the start token. This object's properties are at depth + 1, and its end token
        // returns to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Option keeps "never seen" apart from a value, and the required check after the second
        // pass relies on that.
        Option<WriteOutcomeVariation.KindEnum?> kind = default;
        WriteBlocked? writeBlocked = default;
        WriteDenied? writeDenied = default;
        WriteFailed? writeFailed = default;
        WriteLocked? writeLocked = default;
        WriteOkVariation? writeOkVariation = default;
        WriteQueued? writeQueued = default;

        // A struct copy used for lookahead. It finds kind even when kind follows other members,
        // without moving the caller's reader.
        Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
        while (utf8JsonReaderDiscriminator.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            // Restricting to depth + 1 skips kind members inside nested objects and every member
            // of an array input, so an array fails the required-kind check.
            if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
            {
                string? propertyName = utf8JsonReaderDiscriminator.GetString();
                utf8JsonReaderDiscriminator.Read();

                if (propertyName?.Equals("kind") == true)
                {
                    // GetString throws InvalidOperationException when the value is not a string or
                    // null. A null value leaves discriminator null, which matches no branch.
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // Each match deserializes from a fresh copy of the caller's reader on the
                    // opening token, so the branch sees the full object, kind included. "error"
                    // selects WriteFailed, and "ok" selects WriteOkVariation.
                    if (discriminator?.Equals("blocked") == true)
                    {
                        Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                        writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("denied") == true)
                    {
                        Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                        writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("error") == true)
                    {
                        Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                        writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("locked") == true)
                    {
                        Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                        writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("ok") == true)
                    {
                        Utf8JsonReader utf8JsonReaderWriteOkVariation = utf8JsonReader;
                        writeOkVariation = JsonSerializer.Deserialize<WriteOkVariation>(ref utf8JsonReaderWriteOkVariation, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("queued") == true)
                    {
                        Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                        writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                    }
                }
            }
        }

        // The real reader now advances to this object's end token, as a converter's Read must,
        // while kind is read again and validated.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                if (propertyName == "kind")
                {
                    string? kindRawValue = utf8JsonReader.GetString();
                    // A JSON null kind is skipped and leaves kind unset, so it is reported below
                    // as missing.
                    if (kindRawValue != null)
                    {
                        // The OrDefault form turns an unknown string such as "unknown" into a
                        // JsonException instead of NotImplementedException.
                        WriteOutcomeVariation.KindEnum? kindValue = WriteOutcomeVariation.KindEnumFromStringOrDefault(kindRawValue);
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<WriteOutcomeVariation.KindEnum?>(kindValue);
                    }
                }
            }
        }

        // A missing kind raises ArgumentException, not JsonException, so handlers catching only
        // JsonException will not see it.
        if (kind.IsSet == false)
            throw new ArgumentException("Property is required for class WriteOutcomeVariation.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeVariation.");

        // If kind repeats with different values, for example "ok" then "queued", both branches are
        // filled. This order then returns the ok branch, while the second pass validated the last
        // value.
        if (writeBlocked != null)
            return new WriteOutcomeVariation(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeVariation(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeVariation(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeVariation(writeLocked);

        if (writeOkVariation != null)
            return new WriteOutcomeVariation(writeOkVariation);

        if (writeQueued != null)
            return new WriteOutcomeVariation(writeQueued);

        // Reached only if deserializing the matched branch produced null, since the second pass
        // already limits kind to the six known strings.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="WriteOutcomeVariation"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, WriteOutcomeVariation writeOutcomeVariation, JsonSerializerOptions jsonSerializerOptions)
    {
        // One object for all branches, with no wrapper member around them.
        writer.WriteStartObject();


        if (writeOutcomeVariation.WriteOkVariation != null)
        {
            // Uses the registered branch converter's WriteProperties so the branch's members land
            // in this object rather than a nested one. First throws InvalidOperationException if
            // no converter is registered, and the cast throws InvalidCastException if a different
            // converter claims the type first.
            WriteOkVariationJsonConverter writeOkVariationJsonConverter = (WriteOkVariationJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeVariation.WriteOkVariation.GetType()));
            writeOkVariationJsonConverter.WriteProperties(writer, writeOutcomeVariation.WriteOkVariation, jsonSerializerOptions);
        }
        // Each non-null branch is written, so an instance given a second branch through a setter
        // produces the members of both in one object.
        if (writeOutcomeVariation.WriteQueued != null)
        {
            WriteQueuedJsonConverter writeQueuedJsonConverter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeVariation.WriteQueued.GetType()));
            writeQueuedJsonConverter.WriteProperties(writer, writeOutcomeVariation.WriteQueued, jsonSerializerOptions);
        }
        if (writeOutcomeVariation.WriteLocked != null)
        {
            WriteLockedJsonConverter writeLockedJsonConverter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeVariation.WriteLocked.GetType()));
            writeLockedJsonConverter.WriteProperties(writer, writeOutcomeVariation.WriteLocked, jsonSerializerOptions);
        }
        if (writeOutcomeVariation.WriteBlocked != null)
        {
            WriteBlockedJsonConverter writeBlockedJsonConverter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeVariation.WriteBlocked.GetType()));
            writeBlockedJsonConverter.WriteProperties(writer, writeOutcomeVariation.WriteBlocked, jsonSerializerOptions);
        }
        if (writeOutcomeVariation.WriteDenied != null)
        {
            WriteDeniedJsonConverter writeDeniedJsonConverter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeVariation.WriteDenied.GetType()));
            writeDeniedJsonConverter.WriteProperties(writer, writeOutcomeVariation.WriteDenied, jsonSerializerOptions);
        }
        if (writeOutcomeVariation.WriteFailed != null)
        {
            WriteFailedJsonConverter writeFailedJsonConverter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeVariation.WriteFailed.GetType()));
            writeFailedJsonConverter.WriteProperties(writer, writeOutcomeVariation.WriteFailed, jsonSerializerOptions);
        }

        // Contributes no members, because WriteProperties below has an empty body.
        WriteProperties(writer, writeOutcomeVariation, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="WriteOutcomeVariation"/>
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeVariation writeOutcomeVariation, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
