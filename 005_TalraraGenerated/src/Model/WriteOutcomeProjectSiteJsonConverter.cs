/*
 * Reads and writes WriteOutcomeProjectSite, a wrapper that holds one variant selected by the JSON
 * "kind" property. Reading scans ahead with a copied reader to find "kind" and deserialize the
 * full object as the matching variant. It then advances the caller's reader to the closing token
 * while validating "kind" through WriteOutcomeProjectSite.KindEnumFromStringOrDefault, which
 * accepts exactly the six strings the scan dispatches on. Writing emits a single object whose
 * fields come from the variant converters found in the serializer options.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="WriteOutcomeProjectSite" />
/// </summary>
public class WriteOutcomeProjectSiteJsonConverter : JsonConverter<WriteOutcomeProjectSite>
{
    /// <summary>
    /// The WriteOutcomeProjectSite Deserializer
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns>WriteOutcomeProjectSite</returns>
    /// <exception cref="JsonException"></exception>
    public override WriteOutcomeProjectSite Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Recorded before any Read so the loops can tell this value's own closing token and direct
        // child properties from nested ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // A string, number, boolean or null token at the start throws JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Option distinguishes a "kind" never seen from one that was parsed; variants are filled
        // only by the look-ahead scan.
        Option<WriteOutcomeProjectSite.KindEnum?> kind = default;
        WriteBlocked? writeBlocked = default;
        WriteDenied? writeDenied = default;
        WriteFailed? writeFailed = default;
        WriteLocked? writeLocked = default;
        WriteOkProjectSite? writeOkProjectSite = default;
        WriteQueued? writeQueued = default;

        // Copying the struct reader lets the scan move freely while the caller's reader stays on
        // the start token.
        Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
        while (utf8JsonReaderDiscriminator.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                break;

            // Only properties exactly one level deeper than the start token are considered, so
            // nested "kind" properties never pick the variant.
            if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReaderDiscriminator.GetString();
                utf8JsonReaderDiscriminator.Read();

                if (propertyName?.Equals("kind") == true)
                {
                    // A non-string value, such as {"kind":3}, makes GetString throw
                    // InvalidOperationException during this scan.
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // Matching is exact and case-sensitive: "Blocked" selects nothing here and is
                    // later rejected by KindEnumFromStringOrDefault.
                    if (discriminator?.Equals("blocked") == true)
                    {
                        // Copying the untouched reader again positions the variant deserializer on
                        // the start token, so it reads the complete object rather than the
                        // remainder after "kind".
                        var utf8JsonReaderBlocked = utf8JsonReader;
                        writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderBlocked, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("denied") == true)
                    {
                        var utf8JsonReaderDenied = utf8JsonReader;
                        writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                    }

                    // The "error" kind yields a WriteFailed.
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
                        writeOkProjectSite = JsonSerializer.Deserialize<WriteOkProjectSite>(ref utf8JsonReaderOk, jsonSerializerOptions);
                    }

                    if (discriminator?.Equals("queued") == true)
                    {
                        var utf8JsonReaderQueued = utf8JsonReader;
                        writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderQueued, jsonSerializerOptions);
                    }
                }
            }
        }

        // The caller's reader must end on the matching EndObject or EndArray, otherwise the
        // serializer would resume in the middle of this value.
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
                        // For the six recognised strings, KindEnumFromStringOrDefault returns
                        // Error through Denied; any other string, such as "OK" or "", returns null
                        // and the ?? throws JsonException.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                            kind = new Option<WriteOutcomeProjectSite.KindEnum?>(WriteOutcomeProjectSite.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing kind, including one given as JSON null or arriving as an array input, throws
        // ArgumentException.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class WriteOutcomeProjectSite.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeProjectSite.");

        // When duplicate "kind" properties fill several variants, this order picks the result:
        // blocked, denied, failed, locked, ok, queued.
        if (writeBlocked != null)
            return new WriteOutcomeProjectSite(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeProjectSite(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeProjectSite(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeProjectSite(writeLocked);

        if (writeOkProjectSite != null)
            return new WriteOutcomeProjectSite(writeOkProjectSite);

        if (writeQueued != null)
            return new WriteOutcomeProjectSite(writeQueued);

        // Every kind string that passes validation also matched a variant in the scan, so this is
        // reached only if that variant's deserializer returned null.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="WriteOutcomeProjectSite" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeProjectSite"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WriteOutcomeProjectSite writeOutcomeProjectSite, JsonSerializerOptions jsonSerializerOptions)
    {
        // The outer object is opened once; variants contribute properties rather than nested
        // objects.
        writer.WriteStartObject();

        // The first converter in the options that can convert the variant's type is cast to
        // WriteOkProjectSiteJsonConverter. It must be that type, because the as cast yields null
        // otherwise, and First throws InvalidOperationException when no converter can handle the
        // type.
        if (writeOutcomeProjectSite.WriteOkProjectSite != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectSite.WriteOkProjectSite.GetType())) as WriteOkProjectSiteJsonConverter)!.WriteProperties(writer, writeOutcomeProjectSite.WriteOkProjectSite, jsonSerializerOptions);

        // Each non-null variant writes into the same object in this order, so several set variants
        // give one object containing all their fields.
        if (writeOutcomeProjectSite.WriteQueued != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectSite.WriteQueued.GetType())) as WriteQueuedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectSite.WriteQueued, jsonSerializerOptions);

        if (writeOutcomeProjectSite.WriteLocked != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectSite.WriteLocked.GetType())) as WriteLockedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectSite.WriteLocked, jsonSerializerOptions);

        if (writeOutcomeProjectSite.WriteBlocked != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectSite.WriteBlocked.GetType())) as WriteBlockedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectSite.WriteBlocked, jsonSerializerOptions);

        if (writeOutcomeProjectSite.WriteDenied != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectSite.WriteDenied.GetType())) as WriteDeniedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectSite.WriteDenied, jsonSerializerOptions);

        if (writeOutcomeProjectSite.WriteFailed != null)
            (jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeProjectSite.WriteFailed.GetType())) as WriteFailedJsonConverter)!.WriteProperties(writer, writeOutcomeProjectSite.WriteFailed, jsonSerializerOptions);

        // The wrapper's own WriteProperties is empty, so the object ends with the variant's
        // fields.
        WriteProperties(writer, writeOutcomeProjectSite, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="WriteOutcomeProjectSite" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeProjectSite"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeProjectSite writeOutcomeProjectSite, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
