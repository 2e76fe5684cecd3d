using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// WriteOutcomeIpcDetail
/// </summary>
public class WriteOutcomeIpcDetail
{
    /// <summary>
    /// The constructors are internal and each sets exactly one variant, so an instance made by the
    /// converter carries a single non-null outcome.
    /// </summary>
    internal WriteOutcomeIpcDetail(WriteOkIpcDetail writeOkIpcDetail)
    {
        WriteOkIpcDetail = writeOkIpcDetail;
    }

    internal WriteOutcomeIpcDetail(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeIpcDetail(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeIpcDetail(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeIpcDetail(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeIpcDetail(WriteFailed writeFailed)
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
    /// Converts a string to enum <see cref="KindEnum" />.
    /// </summary>
    /// <param name="value">The string value to convert to an enum</param>
    public static KindEnum KindEnumFromString(string value)
    {
        // Comparison is ordinal and case-sensitive. A null argument throws NullReferenceException
        // rather than returning a value.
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
        // Unlike KindEnumFromString, an unrecognised value gives null instead of throwing. The
        // converter relies on this to raise its own JsonException.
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
    /// Trails okay reads when a resulting write leaves the user locked.
    /// </summary>
    /// <value>Trails okay reads when a resulting write leaves the user locked.</value>
    public WriteOkIpcDetail WriteOkIpcDetail { get; set; }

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
        // Lists no members, so every instance prints the same text whichever variant it holds.
        StringBuilder sb = new StringBuilder();
        sb.Append("class WriteOutcomeIpcDetail {\n");
        sb.Append("}\n");
        return sb.ToString();
    }
}

/// <summary>
/// A Json converter for type <see cref="WriteOutcomeIpcDetail" />
/// </summary>
public class WriteOutcomeIpcDetailJsonConverter : JsonConverter<WriteOutcomeIpcDetail>
{
    /// <summary>
    /// Returns a <see cref="WriteOutcomeIpcDetail"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <returns>A <see cref="WriteOutcomeIpcDetail"/></returns>
    public override WriteOutcomeIpcDetail Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted. Anything else, including a JSON null token,
        // throws before any state is built.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        Client.Option<WriteOutcomeIpcDetail.KindEnum?> kind = default;

        WriteBlocked writeBlocked = default;
        WriteDenied writeDenied = default;
        WriteFailed writeFailed = default;
        WriteLocked writeLocked = default;
        WriteOkIpcDetail writeOkIpcDetail = default;
        WriteQueued writeQueued = default;

        // The first pass runs on a copy of the reader, a struct, so the caller's reader stays on
        // the opening token. That lets each variant below be deserialized from the start of the
        // whole object.
        Utf8JsonReader utf8JsonReaderManager = utf8JsonReader;
        while (utf8JsonReaderManager.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderManager.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderManager.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderManager.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderManager.CurrentDepth)
                break;

            // A property name one level deeper than the starting token is a direct member of this
            // object. Nested objects that also contain "kind" are ignored.
            if (utf8JsonReaderManager.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderManager.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderManager.GetString();
                // Moves from the property name onto its value. GetString below throws if "kind"
                // holds a number, object or other non-string token.
                utf8JsonReaderManager.Read();

                if ("kind".Equals(propertyName))
                {
                    string? kindRawValue = utf8JsonReaderManager.GetString();
                    // Matching is exact and case-sensitive. An unknown, null or wrongly cased
                    // value leaves every variant unset, so the read ends in the JsonException at
                    // the bottom.
                    switch (kindRawValue)
                    {
                        case "blocked":
                            // Each branch copies the untouched original reader, so the variant's
                            // converter sees the full object, "kind" included, and not just the
                            // remaining tokens.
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
                            Utf8JsonReader writeOkIpcDetailReader = utf8JsonReader;
                            writeOkIpcDetail = JsonSerializer.Deserialize<WriteOkIpcDetail>(ref writeOkIpcDetailReader, jsonSerializerOptions);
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

        // The second pass advances the caller's reader to the matching end token. Without it the
        // serializer would resume inside this object.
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
                    // A JSON null for "kind" is skipped and leaves the option unset, so it is
                    // reported as missing, not as null.
                    if (kindRawValue != null)
                    {
                        // Only the six outcome tags parse here. Any other kind returns null and
                        // throws JsonException.
                        WriteOutcomeIpcDetail.KindEnum? kindParsed = WriteOutcomeIpcDetail.KindEnumFromStringOrDefault(kindRawValue);
                        if (kindParsed == null)
                            throw new JsonException();

                        kind = new Client.Option<WriteOutcomeIpcDetail.KindEnum?>(kindParsed);
                    }
                }
            }
        }

        // A missing "kind" surfaces as ArgumentException, not JsonException, so callers catching
        // only JsonException will not see it.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class WriteOutcomeIpcDetail.", nameof(kind));

        if (kind.IsSet)
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeIpcDetail.");

        // The checks follow this order: blocked, denied, failed, locked, ok, queued. If a repeated
        // "kind" key filled more than one variant, the earliest in this order wins.
        if (writeBlocked != null)
            return new WriteOutcomeIpcDetail(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeIpcDetail(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeIpcDetail(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeIpcDetail(writeLocked);

        if (writeOkIpcDetail != null)
            return new WriteOutcomeIpcDetail(writeOkIpcDetail);

        if (writeQueued != null)
            return new WriteOutcomeIpcDetail(writeQueued);

        // Reached when no variant was built, for example when the kind string matched no case
        // above.
        throw new JsonException();
    }

    /// <summary>
    /// Writes a <see cref="WriteOutcomeIpcDetail"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeIpcDetail"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        WriteOutcomeIpcDetail writeOutcomeIpcDetail,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // Each variant is written by its own converter's WriteProperties into this one shared
        // object. That converter must be registered in the options: First throws
        // InvalidOperationException if none can convert the type, and the cast fails if an earlier
        // registered converter of another type claims it.
        if (writeOutcomeIpcDetail.WriteOkIpcDetail != null)
            ((WriteOkIpcDetailJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcDetail.WriteOkIpcDetail.GetType()))).WriteProperties(writer, writeOutcomeIpcDetail.WriteOkIpcDetail, jsonSerializerOptions);
        // If several variants are set, their properties are all written into the same object, so
        // the output can hold duplicate keys such as "kind".
        if (writeOutcomeIpcDetail.WriteQueued != null)
            ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcDetail.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeIpcDetail.WriteQueued, jsonSerializerOptions);
        if (writeOutcomeIpcDetail.WriteLocked != null)
            ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcDetail.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeIpcDetail.WriteLocked, jsonSerializerOptions);
        if (writeOutcomeIpcDetail.WriteBlocked != null)
            ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcDetail.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeIpcDetail.WriteBlocked, jsonSerializerOptions);
        if (writeOutcomeIpcDetail.WriteDenied != null)
            ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcDetail.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeIpcDetail.WriteDenied, jsonSerializerOptions);
        if (writeOutcomeIpcDetail.WriteFailed != null)
            ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeIpcDetail.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeIpcDetail.WriteFailed, jsonSerializerOptions);

        // Adds nothing, since this type's own WriteProperties is empty. All output comes from the
        // variant written above.
        WriteProperties(writer, writeOutcomeIpcDetail, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the properties of a <see cref="WriteOutcomeIpcDetail"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeIpcDetail"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        WriteOutcomeIpcDetail writeOutcomeIpcDetail,
        JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
