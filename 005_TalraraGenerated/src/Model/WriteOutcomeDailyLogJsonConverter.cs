/*
 * Reads and writes WriteOutcomeDailyLog as JSON. Read makes two passes over the same object.
 * First, a scan on a copy of the reader finds the direct kind member, and for each recognised
 * value it deserializes the whole object from another copy into the matching variant type. Second,
 * a pass on the caller's reader parses kind into KindEnum and leaves the reader on the closing
 * token. The first non-null variant, in a fixed order, selects the constructor. Write merges the
 * members of every non-null variant into one object through each variant converter's
 * WriteProperties.
 */
#nullable enable
using System.Linq;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;
/// <summary>
/// A Json converter for type <see cref="WriteOutcomeDailyLog" />
/// </summary>

public class WriteOutcomeDailyLogJsonConverter : System.Text.Json.Serialization.JsonConverter<WriteOutcomeDailyLog>
{
    /// <summary>
    /// The Json reader implementation
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override WriteOutcomeDailyLog Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Both passes use this depth of the start token to spot the matching end token and to pick
        // out direct member names one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any token other than an object or array start throws a JsonException with no message.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            throw new System.Text.Json.JsonException();

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        
        // kind is an Option so the checks after both passes can tell a missing property from a
        // null one. The six variant locals stay null unless the scan deserializes them.
        Option<WriteOutcomeDailyLog.KindEnum?> kind = default;

        WriteBlocked? writeBlocked = default;

        WriteDenied? writeDenied = default;

        WriteFailed? writeFailed = default;

        WriteLocked? writeLocked = default;

        WriteOkDailyLog? writeOkDailyLog = default;

        WriteQueued? writeQueued = default;

        // Utf8JsonReader is a struct, so this assignment copies its position. Scanning the copy
        // leaves utf8JsonReader still on the start token for the variant reads and the second
        // pass.
        System.Text.Json.Utf8JsonReader utf8JsonReaderOriginal = utf8JsonReader;
        while (utf8JsonReaderOriginal.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderOriginal.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderOriginal.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderOriginal.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderOriginal.CurrentDepth)
                break;

            // Only direct members are considered, so a kind nested inside a variant's payload does
            // not act as the discriminator.
            if (utf8JsonReaderOriginal.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOriginal.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderOriginal.GetString();

                utf8JsonReaderOriginal.Read();

                if (propertyName?.Equals("kind") ?? false)
                {
                    // With a single kind member, at most one of the branches below matches its
                    // text.
                    string? discriminator = utf8JsonReaderOriginal.GetString();

                    // Each variant is deserialized from a fresh copy of the caller's reader, still
                    // on the start token, so the variant converter sees the entire object, kind
                    // included.
                    if (discriminator?.Equals("blocked") ?? false)
                    {
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                        writeBlocked = System.Text.Json.JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("denied") ?? false)
                    {
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                        writeDenied = System.Text.Json.JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                    }

                    // The discriminator "error" selects WriteFailed.
                    if (discriminator?.Equals("error") ?? false)
                    {
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                        writeFailed = System.Text.Json.JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("locked") ?? false)
                    {
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                        writeLocked = System.Text.Json.JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("ok") ?? false)
                    {
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteOkDailyLog = utf8JsonReader;
                        writeOkDailyLog = System.Text.Json.JsonSerializer.Deserialize<WriteOkDailyLog>(ref utf8JsonReaderWriteOkDailyLog, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("queued") ?? false)
                    {
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                        writeQueued = System.Text.Json.JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                    }
                }
            }
        }
        // The second pass runs on the caller's reader so it ends on the object's closing token, as
        // System.Text.Json requires of a converter. This is also where kind is turned into
        // KindEnum.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        // A JSON null leaves kind unset, which leads to ArgumentException below. A
                        // string that KindEnumFromStringOrDefault does not recognise throws
                        // JsonException here.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeDailyLog.KindEnum?>(WriteOutcomeDailyLog.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                        break;
                    default:
                        break;
                }
            }
        }

        // kind must be present and non-null, even though the variant choice already came from the
        // first pass.
        if (!kind.IsSet)
            throw new System.ArgumentException("Property is required for class WriteOutcomeDailyLog.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeDailyLog.");

        // Variants are tried in the order blocked, denied, failed, locked, ok, queued. Trace for
        // {"kind":"error"}: the scan fills writeFailed, and the second pass sets kind to Error.
        // writeBlocked and writeDenied are null, so the WriteFailed constructor is used.
        if (writeBlocked != null)
            return new WriteOutcomeDailyLog(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeDailyLog(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeDailyLog(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeDailyLog(writeLocked);

        if (writeOkDailyLog != null)
            return new WriteOutcomeDailyLog(writeOkDailyLog);

        if (writeQueued != null)
            return new WriteOutcomeDailyLog(writeQueued);

        throw new System.Text.Json.JsonException();
    }

    /// <summary>
    /// The JsonSerializer.Serialize handler
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeDailyLog"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, WriteOutcomeDailyLog writeOutcomeDailyLog, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // One object is opened, each non-null variant writes its members into it, and then this
        // converter's own WriteProperties runs before the object is closed.
        writer.WriteStartObject();

        // The variant converter is the first entry in jsonSerializerOptions.Converters whose
        // CanConvert accepts the runtime type. If none matches, First throws
        // InvalidOperationException. If another converter type matches first, the cast throws
        // InvalidCastException. The options must therefore list these converters.
        if (writeOutcomeDailyLog.WriteOkDailyLog != null)
            ((WriteOkDailyLogJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeDailyLog.WriteOkDailyLog.GetType()))).WriteProperties(writer, writeOutcomeDailyLog.WriteOkDailyLog, jsonSerializerOptions);
        if (writeOutcomeDailyLog.WriteQueued != null)
            ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeDailyLog.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeDailyLog.WriteQueued, jsonSerializerOptions);
        if (writeOutcomeDailyLog.WriteLocked != null)
            ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeDailyLog.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeDailyLog.WriteLocked, jsonSerializerOptions);
        if (writeOutcomeDailyLog.WriteBlocked != null)
            ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeDailyLog.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeDailyLog.WriteBlocked, jsonSerializerOptions);
        if (writeOutcomeDailyLog.WriteDenied != null)
            ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeDailyLog.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeDailyLog.WriteDenied, jsonSerializerOptions);
        if (writeOutcomeDailyLog.WriteFailed != null)
            ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeDailyLog.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeDailyLog.WriteFailed, jsonSerializerOptions);

        WriteProperties(writer, writeOutcomeDailyLog, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes all properties of <see cref="WriteOutcomeDailyLog"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeDailyLog"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, WriteOutcomeDailyLog writeOutcomeDailyLog, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
