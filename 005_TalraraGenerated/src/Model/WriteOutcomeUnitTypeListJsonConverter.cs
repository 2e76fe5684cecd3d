/*
 * Converts JSON to and from WriteOutcomeUnitTypeList, a wrapper holding one of six write-result
 * shapes chosen by a top-level "kind" string. Read first scans a copy of the reader to find
 * "kind". It then deserializes the whole object again, from its start, as the branch type that
 * value names. Next it walks the real reader to the object's end, checking that "kind" is present
 * and known, and wraps whichever branch was filled. Write flattens the set branch's members into
 * one JSON object by using that branch converter's WriteProperties, so those converters must be
 * registered in the serializer options.
 */
#nullable enable

using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// API response value for Server
/// </summary>
public class WriteOutcomeUnitTypeListJsonConverter : JsonConverter<WriteOutcomeUnitTypeList>
{
    public WriteOutcomeUnitTypeListJsonConverter()
    {
    }


    /// <summary>
    /// Deserializes json to <see cref="WriteOutcomeUnitTypeList"/>
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override WriteOutcomeUnitTypeList? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The object's own property names sit one level deeper, and
        // its closing token returns to this depth, which is how both loops stop at the matching
        // end.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a bare string or a null token, is
        // rejected before any reading happens.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Option records whether kind was seen at all, separately from its value, so a missing
        // kind can be told apart below.
        Option<WriteOutcomeUnitTypeList.KindEnum?> kind = default;
        WriteBlocked? writeBlocked = default;
        WriteDenied? writeDenied = default;
        WriteFailed? writeFailed = default;
        WriteLocked? writeLocked = default;
        WriteOkUnitTypeList? writeOkUnitTypeList = default;
        WriteQueued? writeQueued = default;

        // Utf8JsonReader is a struct, so this assignment makes an independent cursor. Reading
        // ahead with it leaves the caller's reader on the start token for the branch copies and
        // for the second pass.
        Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
        while (utf8JsonReaderDiscriminator.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            // Only properties of this object count; a "kind" inside a nested object is deeper and
            // is ignored. With an array input, the elements' properties are also deeper, so kind
            // is never found and the required-property check below throws.
            if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
            {
                string? propertyName = utf8JsonReaderDiscriminator.GetString();
                // Moves to the property's value. GetString below throws InvalidOperationException
                // if that value is a number, bool, object or array.
                utf8JsonReaderDiscriminator.Read();

                if (propertyName?.Equals("kind") == true)
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // Comparisons are ordinal, and "error" selects WriteFailed. A value matching
                    // none of the six strings leaves every branch null, so Read ends in a
                    // JsonException.
                    if (discriminator?.Equals("blocked") == true)
                    {
                        // Copies the caller's reader, still on the opening token, so the branch
                        // type is deserialized from the whole object, including its kind member.
                        // Whatever the copy reads is discarded.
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
                        Utf8JsonReader utf8JsonReaderWriteOkUnitTypeList = utf8JsonReader;
                        writeOkUnitTypeList = JsonSerializer.Deserialize<WriteOkUnitTypeList>(ref utf8JsonReaderWriteOkUnitTypeList, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("queued") == true)
                    {
                        Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                        writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                    }
                }
            }
        }

        // Second pass on the real reader. It must end on this object's closing token, as a
        // converter's Read has to, and it re-reads kind to validate it.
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

                // If kind appears more than once, each occurrence is validated and the last is
                // kept. The first pass deserializes a branch for each occurrence, and the return
                // order below decides among them.
                if (propertyName == "kind")
                {
                    string? kindRawValue = utf8JsonReader.GetString();
                    // A JSON null value yields a null string and leaves kind unset, so it fails as
                    // a missing property.
                    if (kindRawValue != null)
                    {
                        WriteOutcomeUnitTypeList.KindEnum? kindValue = WriteOutcomeUnitTypeList.KindEnumFromStringOrDefault(kindRawValue);
                        // An unrecognised kind string is reported as malformed JSON.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<WriteOutcomeUnitTypeList.KindEnum?>(kindValue);
                    }
                }
            }
        }

        if (kind.IsSet == false)
            throw new ArgumentException("Property is required for class WriteOutcomeUnitTypeList.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeUnitTypeList.");

        // Branches are tried in a fixed order: blocked, denied, error, locked, ok, queued. With a
        // single kind, only the branch it names is non-null.
        if (writeBlocked != null)
            return new WriteOutcomeUnitTypeList(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeUnitTypeList(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeUnitTypeList(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeUnitTypeList(writeLocked);

        if (writeOkUnitTypeList != null)
            return new WriteOutcomeUnitTypeList(writeOkUnitTypeList);

        if (writeQueued != null)
            return new WriteOutcomeUnitTypeList(writeQueued);

        // Reached when no branch was deserialized.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="WriteOutcomeUnitTypeList"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, WriteOutcomeUnitTypeList writeOutcomeUnitTypeList, JsonSerializerOptions jsonSerializerOptions)
    {
        // All output goes into one object. Branch members are written flat into it, not nested
        // under a branch name.
        writer.WriteStartObject();


        if (writeOutcomeUnitTypeList.WriteOkUnitTypeList != null)
        {
            // First picks the earliest registered converter whose CanConvert accepts the branch's
            // runtime type and throws InvalidOperationException if none does. The cast throws
            // InvalidCastException if a converter of another type matches first.
            WriteOkUnitTypeListJsonConverter writeOkUnitTypeListJsonConverter = (WriteOkUnitTypeListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeUnitTypeList.WriteOkUnitTypeList.GetType()));
            writeOkUnitTypeListJsonConverter.WriteProperties(writer, writeOutcomeUnitTypeList.WriteOkUnitTypeList, jsonSerializerOptions);
        }
        // Branches are publicly settable, so every non-null branch is written into the same
        // object, in the order ok, queued, locked, blocked, denied, error.
        if (writeOutcomeUnitTypeList.WriteQueued != null)
        {
            WriteQueuedJsonConverter writeQueuedJsonConverter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeUnitTypeList.WriteQueued.GetType()));
            writeQueuedJsonConverter.WriteProperties(writer, writeOutcomeUnitTypeList.WriteQueued, jsonSerializerOptions);
        }
        if (writeOutcomeUnitTypeList.WriteLocked != null)
        {
            WriteLockedJsonConverter writeLockedJsonConverter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeUnitTypeList.WriteLocked.GetType()));
            writeLockedJsonConverter.WriteProperties(writer, writeOutcomeUnitTypeList.WriteLocked, jsonSerializerOptions);
        }
        if (writeOutcomeUnitTypeList.WriteBlocked != null)
        {
            WriteBlockedJsonConverter writeBlockedJsonConverter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeUnitTypeList.WriteBlocked.GetType()));
            writeBlockedJsonConverter.WriteProperties(writer, writeOutcomeUnitTypeList.WriteBlocked, jsonSerializerOptions);
        }
        if (writeOutcomeUnitTypeList.WriteDenied != null)
        {
            WriteDeniedJsonConverter writeDeniedJsonConverter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeUnitTypeList.WriteDenied.GetType()));
            writeDeniedJsonConverter.WriteProperties(writer, writeOutcomeUnitTypeList.WriteDenied, jsonSerializerOptions);
        }
        if (writeOutcomeUnitTypeList.WriteFailed != null)
        {
            WriteFailedJsonConverter writeFailedJsonConverter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeUnitTypeList.WriteFailed.GetType()));
            writeFailedJsonConverter.WriteProperties(writer, writeOutcomeUnitTypeList.WriteFailed, jsonSerializerOptions);
        }

        // Adds nothing, because WriteProperties has an empty body. Any kind member in the output
        // therefore comes from a branch converter above.
        WriteProperties(writer, writeOutcomeUnitTypeList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="WriteOutcomeUnitTypeList"/>
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeUnitTypeList writeOutcomeUnitTypeList, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
