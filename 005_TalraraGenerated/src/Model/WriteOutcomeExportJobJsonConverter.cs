/*
 * Builds a WriteOutcomeExportJob from JSON by discriminating on its kind property, and writes one
 * back by flattening its variants into a single object. Read scans a copy of the reader for a
 * direct kind member and deserializes the entire object from another copy into the variant that
 * the text names. It then advances the caller's reader to the closing token while converting kind
 * with WriteOutcomeExportJob.KindEnumFromStringOrDefault, which knows all six texts. The first
 * filled variant in a fixed order decides the constructor. Write needs each variant's converter
 * registered in the options.
 */
#nullable enable
using System.Linq;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;
/// <summary>
/// A Json converter for type <see cref="WriteOutcomeExportJob" />
/// </summary>

public class WriteOutcomeExportJobJsonConverter : System.Text.Json.Serialization.JsonConverter<WriteOutcomeExportJob>
{
    /// <summary>
    /// The Json reader implementation
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override WriteOutcomeExportJob Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Both passes compare against this depth: a name at depth+1 is a direct member, and an end
        // token at this depth closes the value.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // A scalar, null or property token here is not a valid start and throws JsonException.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            throw new System.Text.Json.JsonException();

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        
        Option<WriteOutcomeExportJob.KindEnum?> kind = default;

        WriteBlocked? writeBlocked = default;

        WriteDenied? writeDenied = default;

        WriteFailed? writeFailed = default;

        WriteLocked? writeLocked = default;

        WriteOkExportJob? writeOkExportJob = default;

        WriteQueued? writeQueued = default;

        // Copying the struct reader gives a scan cursor, while utf8JsonReader is untouched and
        // still sits on the start token.
        System.Text.Json.Utf8JsonReader utf8JsonReaderOriginal = utf8JsonReader;
        while (utf8JsonReaderOriginal.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderOriginal.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderOriginal.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderOriginal.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderOriginal.CurrentDepth)
                break;

            // For example, if the object starts at depth 0, an outer kind is at depth 1 and is
            // used, while a kind inside a nested member value is at depth 2 and is ignored.
            if (utf8JsonReaderOriginal.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOriginal.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderOriginal.GetString();

                // This steps onto the value so GetString below reads the discriminator text.
                utf8JsonReaderOriginal.Read();

                if (propertyName?.Equals("kind") ?? false)
                {
                    string? discriminator = utf8JsonReaderOriginal.GetString();

                    // A fresh copy per branch, taken from the caller's reader, lets the variant
                    // converter read from the start token through the whole object; the scan
                    // copy's position plays no part.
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

                    // "error" selects WriteFailed.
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
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteOkExportJob = utf8JsonReader;
                        writeOkExportJob = System.Text.Json.JsonSerializer.Deserialize<WriteOkExportJob>(ref utf8JsonReaderWriteOkExportJob, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("queued") ?? false)
                    {
                        System.Text.Json.Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                        writeQueued = System.Text.Json.JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                    }
                }
            }
        }
        // This pass runs on the caller's reader so it finishes on the closing token.
        // System.Text.Json rejects a converter that leaves the reader anywhere else.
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
                        // A null value leaves kind unset. Unknown text such as "done" throws
                        // JsonException through the ?? throw, while "locked" gives KindEnum.Locked
                        // (4).
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeExportJob.KindEnum?>(WriteOutcomeExportJob.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing kind gives ArgumentException, not JsonException.
        if (!kind.IsSet)
            throw new System.ArgumentException("Property is required for class WriteOutcomeExportJob.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeExportJob.");

        // The priority order is blocked, denied, failed, locked, ok, queued. With two direct kind
        // members, say "queued" then "blocked", the scan fills both locals and blocked wins. The
        // second pass keeps the last kind value, Blocked.
        if (writeBlocked != null)
            return new WriteOutcomeExportJob(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeExportJob(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeExportJob(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeExportJob(writeLocked);

        if (writeOkExportJob != null)
            return new WriteOutcomeExportJob(writeOkExportJob);

        if (writeQueued != null)
            return new WriteOutcomeExportJob(writeQueued);

        throw new System.Text.Json.JsonException();
    }

    /// <summary>
    /// The JsonSerializer.Serialize handler
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeExportJob"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, WriteOutcomeExportJob writeOutcomeExportJob, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Variant members are written inside this single object in the order ok, queued, locked,
        // blocked, denied, failed, followed by this converter's own WriteProperties.
        writer.WriteStartObject();

        // Each lookup takes the first converter in the options that can handle the variant's
        // runtime type and casts it to the expected converter class. A missing registration makes
        // First throw InvalidOperationException, and a different match makes the cast throw
        // InvalidCastException.
        if (writeOutcomeExportJob.WriteOkExportJob != null)
            ((WriteOkExportJobJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeExportJob.WriteOkExportJob.GetType()))).WriteProperties(writer, writeOutcomeExportJob.WriteOkExportJob, jsonSerializerOptions);
        if (writeOutcomeExportJob.WriteQueued != null)
            ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeExportJob.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeExportJob.WriteQueued, jsonSerializerOptions);
        if (writeOutcomeExportJob.WriteLocked != null)
            ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeExportJob.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeExportJob.WriteLocked, jsonSerializerOptions);
        if (writeOutcomeExportJob.WriteBlocked != null)
            ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeExportJob.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeExportJob.WriteBlocked, jsonSerializerOptions);
        if (writeOutcomeExportJob.WriteDenied != null)
            ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeExportJob.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeExportJob.WriteDenied, jsonSerializerOptions);
        if (writeOutcomeExportJob.WriteFailed != null)
            ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeExportJob.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeExportJob.WriteFailed, jsonSerializerOptions);

        WriteProperties(writer, writeOutcomeExportJob, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes all properties of <see cref="WriteOutcomeExportJob"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeExportJob"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, WriteOutcomeExportJob writeOutcomeExportJob, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
