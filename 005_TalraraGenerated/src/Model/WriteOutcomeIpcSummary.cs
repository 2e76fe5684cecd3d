using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// WriteOutcomeIpcSummary
/// </summary>
public class WriteOutcomeIpcSummary : IValidatableObject
{
    /// <summary>
    /// Internal constructors each set one variant, so converter-built instances hold exactly one
    /// non-null outcome.
    /// </summary>
    internal WriteOutcomeIpcSummary(WriteOkIpcSummary writeOkIpcSummary)
    {
        WriteOkIpcSummary = writeOkIpcSummary;
    }

    internal WriteOutcomeIpcSummary(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeIpcSummary(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeIpcSummary(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeIpcSummary(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeIpcSummary(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// Defines Kind.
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
    /// Converts a string to enum <see cref="KindEnum" />.
    /// </summary>
    /// <param name="value">The string value to convert to an enum</param>
    public static KindEnum KindEnumFromString(string value)
    {
        // Ordinal, case-sensitive comparison. A null argument throws NullReferenceException.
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

        throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
    }

    /// <summary>
    /// Converts a string to enum <see cref="KindEnum" />?.
    /// </summary>
    /// <param name="value">The string value to convert to an enum</param>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // Returns null instead of throwing for unknown values. The converter uses this to throw
        // its own JsonException.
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
    /// The permissible values of the property <c>kind</c> encoded as a JSON string.
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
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
    /// Trails okay reads when a resulting write leaves the user locked.
    /// </summary>
    /// <value>Trails okay reads when a resulting write leaves the user locked.</value>
    public WriteOkIpcSummary WriteOkIpcSummary { get; set; }

    /// <summary>
    /// Signals an accepted write has been queued for asynchronous processing.
    /// </summary>
    /// <value>Signals an accepted write has been queued for asynchronous processing.</value>
    public WriteQueued WriteQueued { get; set; }

    /// <summary>
    /// Signals a write was dropped because another write is in-flight.
    /// </summary>
    /// <value>Signals a write was dropped because another write is in-flight.</value>
    public WriteLocked WriteLocked { get; set; }

    /// <summary>
    /// Signals the user has not met all write gates.
    /// </summary>
    /// <value>Signals the user has not met all write gates.</value>
    public WriteBlocked WriteBlocked { get; set; }

    /// <summary>
    /// Signals the user has been denied a write.
    /// </summary>
    /// <value>Signals the user has been denied a write.</value>
    public WriteDenied WriteDenied { get; set; }

    /// <summary>
    /// Signals a write has failed.
    /// </summary>
    /// <value>Signals a write has failed.</value>
    public WriteFailed WriteFailed { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // No members are printed, so the text does not reveal which variant is set.
        StringBuilder sb = new StringBuilder();
        sb.Append("class WriteOutcomeIpcSummary {\n");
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
        // Validation has no per-variant rules, so any instance, including one with no variant set,
        // passes.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // Produces an empty sequence. Validation never reports errors for this type.
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="WriteOutcomeIpcSummary" />
/// </summary>
public class WriteOutcomeIpcSummaryJsonConverter : JsonConverter<WriteOutcomeIpcSummary>
{
    /// <summary>
    /// Returns a <see cref="WriteOutcomeIpcSummary"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <returns>A <see cref="WriteOutcomeIpcSummary"/></returns>
    public override WriteOutcomeIpcSummary Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted. Any other token, a JSON null included, throws
        // before parsing starts.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        Client.Option<WriteOutcomeIpcSummary.KindEnum?> kind = default;

        WriteBlocked writeBlocked = default;
        WriteDenied writeDenied = default;
        WriteFailed writeFailed = default;
        WriteLocked writeLocked = default;
        WriteOkIpcSummary writeOkIpcSummary = default;
        WriteQueued writeQueued = default;

        // The scan works on a struct copy, so the caller's reader still sits on the opening token.
        // Every variant deserializer below therefore starts from the beginning of the whole
        // object.
        Utf8JsonReader utf8JsonReaderManager = utf8JsonReader;
        while (utf8JsonReaderManager.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderManager.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderManager.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderManager.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderManager.CurrentDepth)
                break;

            // The depth test keeps only direct members. A "kind" inside a nested object does not
            // pick the variant.
            if (utf8JsonReaderManager.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderManager.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderManager.GetString();
                // Steps onto the value. GetString below throws if "kind" is not a string or null
                // token.
                utf8JsonReaderManager.Read();

                if ("kind".Equals(propertyName))
                {
                    string? kindRawValue = utf8JsonReaderManager.GetString();
                    // Case-sensitive exact match. Unknown or null kinds build no variant, and the
                    // read ends in the JsonException at the bottom.
                    switch (kindRawValue)
                    {
                        case "blocked":
                            // The copy is taken from the original, unadvanced reader so the
                            // variant receives the complete object rather than the tokens after
                            // "kind".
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
                            Utf8JsonReader writeOkIpcSummaryReader = utf8JsonReader;
                            writeOkIpcSummary = JsonSerializer.Deserialize<WriteOkIpcSummary>(ref writeOkIpcSummaryReader, jsonSerializerOptions);
                            break;
                        case "queued":
                            Utf8JsonReader writeQueuedReader = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref writeQueuedReader, jsonSerializerOptions);
                            break;
                        default: break;
                    }
                }
            }
        }

        // Advances the caller's reader past this object's end token so the outer deserialization
        // continues at the next value.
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

                if ("kind".Equals(propertyName))
                {
                    string? kindRawValue = utf8JsonReader.GetString();
                    // A JSON null for "kind" is skipped, so the option stays unset and is reported
                    // as a missing property.
                    if (kindRawValue != null)
                    {
                        // Each kind parses. Any other string returns null here and the read
                        // throws JsonException.
                        WriteOutcomeIpcSummary.KindEnum? kindParsed = WriteOutcomeIpcSummary.KindEnumFromStringOrDefault(kindRawValue);
                        if (kindParsed == null)
                            throw new JsonException();

                        kind = new Client.Option<WriteOutcomeIpcSummary.KindEnum?>(kindParsed);
                    }
                }
            }
        }

        // A missing "kind" throws ArgumentException rather than JsonException.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class WriteOutcomeIpcSummary.", nameof(kind));

        if (kind.IsSet)
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeIpcSummary.");

        // Precedence is blocked, denied, failed, locked, ok, queued. When a repeated "kind" fills
        // several variants, only the first in this order is kept.
        if (writeBlocked != null)
            return new WriteOutcomeIpcSummary(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeIpcSummary(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeIpcSummary(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeIpcSummary(writeLocked);

        if (writeOkIpcSummary != null)
            return new WriteOutcomeIpcSummary(writeOkIpcSummary);

        if (writeQueued != null)
            return new WriteOutcomeIpcSummary(writeQueued);

        // Thrown when the kind string matched none of the cases, so no variant was built.
        throw new JsonException();
    }

    /// <summary>
    /// Writes a <see cref="WriteOutcomeIpcSummary"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeIpcSummary"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        WriteOutcomeIpcSummary writeOutcomeIpcSummary,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // Each set variant is written through its registered converter into the shared object.
        // First throws InvalidOperationException when no converter handles the type, and the cast
        // throws if a different converter type matches first.
        if (writeOutcomeIpcSummary.WriteOkIpcSummary != null)
            ((WriteOkIpcSummaryJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcSummary.WriteOkIpcSummary.GetType()))).WriteProperties(writer, writeOutcomeIpcSummary.WriteOkIpcSummary, jsonSerializerOptions);
        // Setting more than one variant merges all their properties into one object, which can
        // repeat keys such as "kind".
        if (writeOutcomeIpcSummary.WriteQueued != null)
            ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcSummary.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeIpcSummary.WriteQueued, jsonSerializerOptions);
        if (writeOutcomeIpcSummary.WriteLocked != null)
            ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcSummary.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeIpcSummary.WriteLocked, jsonSerializerOptions);
        if (writeOutcomeIpcSummary.WriteBlocked != null)
            ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcSummary.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeIpcSummary.WriteBlocked, jsonSerializerOptions);
        if (writeOutcomeIpcSummary.WriteDenied != null)
            ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcSummary.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeIpcSummary.WriteDenied, jsonSerializerOptions);
        if (writeOutcomeIpcSummary.WriteFailed != null)
            ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcSummary.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeIpcSummary.WriteFailed, jsonSerializerOptions);

        // Writes nothing, since this type's WriteProperties is empty. The object's content comes
        // only from the variants above.
        WriteProperties(writer, writeOutcomeIpcSummary, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the properties of a <see cref="WriteOutcomeIpcSummary"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeIpcSummary"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        WriteOutcomeIpcSummary writeOutcomeIpcSummary,
        JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
