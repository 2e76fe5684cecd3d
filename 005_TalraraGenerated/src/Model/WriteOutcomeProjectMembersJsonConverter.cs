/*
 * Turns JSON into a WriteOutcomeProjectMembers that wraps a single variant chosen by the top-level
 * "kind" property, and writes such a value back as one flat JSON object. Read makes two passes.
 * First, a copied reader looks ahead for "kind" and deserializes the whole object as the matching
 * variant type. Then the caller's reader walks to the closing token and parses "kind" itself, so a
 * missing or unrecognised kind is rejected. Write hands each variant to the converter registered
 * for it in the serializer options.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="WriteOutcomeProjectMembers" />
/// </summary>
public class WriteOutcomeProjectMembersJsonConverter : JsonConverter<WriteOutcomeProjectMembers>
{
    /// <summary>
    /// The WriteOutcomeProjectMembers Deserializer
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns>WriteOutcomeProjectMembers</returns>
    /// <exception cref="JsonException"></exception>
    public override WriteOutcomeProjectMembers Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token tells both loops which closing token ends this value and
        // which property names sit directly inside it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array can be read; a scalar or null token here throws JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Kind stays unset unless the second pass parses a top-level "kind" string, and each
        // variant stays null unless the look-ahead pass deserializes it.
        Option<WriteOutcomeProjectMembers.KindEnum?> kind = default;
        WriteBlocked? writeBlocked = default;
        WriteDenied? writeDenied = default;
        WriteFailed? writeFailed = default;
        WriteLocked? writeLocked = default;
        WriteOkProjectMembers? writeOkProjectMembers = default;
        WriteQueued? writeQueued = default;

        // Utf8JsonReader is a struct, so this assignment copies its position; reading the copy
        // leaves the caller's reader on the start token for the second pass and for the variant
        // copies below.
        Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
        while (utf8JsonReaderDiscriminator.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            // A name counts only one level below the start token, so the "kind" inside
            // {"detail":{"kind":"ok"}} is ignored.
            if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderDiscriminator.GetString();
                utf8JsonReaderDiscriminator.Read();

                if (propertyName?.Equals("kind") == true)
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // These checks are independent, not else-if; a top-level "kind" repeated with
                    // different values deserializes one variant per match.
                    if (discriminator?.Equals("blocked") == true)
                    {
                        // Each variant gets a fresh copy of the original reader, still on the
                        // start token, so its deserializer sees the whole object, including "kind"
                        // and every sibling property.
                        var utf8JsonReaderBlocked = utf8JsonReader;
                        writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderBlocked, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("denied") == true)
                    {
                        var utf8JsonReaderDenied = utf8JsonReader;
                        writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                    }

                    // The "error" kind is deserialized as WriteFailed.
                    if (discriminator?.Equals("error") == true)
                    {
                        var utf8JsonReaderFailed = utf8JsonReader;
                        writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("locked") == true)
                    {
                        var utf8JsonReaderLocked = utf8JsonReader;
                        writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderLocked, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("ok") == true)
                    {
                        var utf8JsonReaderOk = utf8JsonReader;
                        writeOkProjectMembers = JsonSerializer.Deserialize<WriteOkProjectMembers>(ref utf8JsonReaderOk, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("queued") == true)
                    {
                        var utf8JsonReaderQueued = utf8JsonReader;
                        writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions);
                    }
                }
            }
        }

        // This pass moves the caller's reader to the matching end token, since a converter must
        // leave the reader on the last token of the value it consumed.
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

                switch (propertyName)
                {
                    case "kind":
                        // A JSON null yields a null string and leaves kind unset, which then fails
                        // below as a missing property.
                        string? kindRawValue = utf8JsonReader.GetString();
                        // An unrecognised string throws JsonException; if "kind" appears twice,
                        // the later value overwrites the earlier one.
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeProjectMembers.KindEnum?>(WriteOutcomeProjectMembers.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                        break;
                    default:
                        break;
                }
            }
        }

        // An array, or an object with no top-level "kind" string, ends here with ArgumentException
        // rather than JsonException.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class WriteOutcomeProjectMembers.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectMembers.");

        // Variants are checked in a fixed order, so the first one set wins. For
        // {"kind":"ok","kind":"blocked"}, both WriteOkProjectMembers and WriteBlocked are filled,
        // and the result wraps WriteBlocked.
        if (writeBlocked != null)
            return new WriteOutcomeProjectMembers(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeProjectMembers(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeProjectMembers(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeProjectMembers(writeLocked);

        if (writeOkProjectMembers != null)
            return new WriteOutcomeProjectMembers(writeOkProjectMembers);

        if (writeQueued != null)
            return new WriteOutcomeProjectMembers(writeQueued);

        // Reached when kind parsed but the look-ahead pass produced no variant.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="WriteOutcomeProjectMembers" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeProjectMembers"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WriteOutcomeProjectMembers writeOutcomeProjectMembers, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // The options must hold a converter able to convert the variant's runtime type. The first
        // such converter must be WriteOkProjectMembersJsonConverter, because the as cast yields
        // null for any other type, and First throws InvalidOperationException when none matches.
        if (writeOutcomeProjectMembers.WriteOkProjectMembers != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectMembers.WriteOkProjectMembers.GetType())) as WriteOkProjectMembersJsonConverter)!.WriteProperties(writer, writeOutcomeProjectMembers.WriteOkProjectMembers, jsonSerializerOptions);

        // Each non-null variant writes its properties straight into the same open object, in this
        // order, so a value with several variants set yields one object holding all their fields.
        if (writeOutcomeProjectMembers.WriteQueued != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectMembers.WriteQueued.GetType())) as WriteQueuedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectMembers.WriteQueued, jsonSerializerOptions);

        if (writeOutcomeProjectMembers.WriteLocked != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectMembers.WriteLocked.GetType())) as WriteLockedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectMembers.WriteLocked, jsonSerializerOptions);

        if (writeOutcomeProjectMembers.WriteBlocked != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectMembers.WriteBlocked.GetType())) as WriteBlockedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectMembers.WriteBlocked, jsonSerializerOptions);

        if (writeOutcomeProjectMembers.WriteDenied != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectMembers.WriteDenied.GetType())) as WriteDeniedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectMembers.WriteDenied, jsonSerializerOptions);

        if (writeOutcomeProjectMembers.WriteFailed != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectMembers.WriteFailed.GetType())) as WriteFailedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectMembers.WriteFailed, jsonSerializerOptions);

        // This converter's WriteProperties has an empty body, so nothing follows the variant's
        // fields before the object closes.
        WriteProperties(writer, writeOutcomeProjectMembers, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="WriteOutcomeProjectMembers" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeProjectMembers"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeProjectMembers writeOutcomeProjectMembers, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
