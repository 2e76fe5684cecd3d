/*
 * Reads and writes WriteOutcomeAdvancePaymentList, a wrapper that holds one of six result types
 * chosen by the string member "kind". Read makes two passes over the same object. The first uses
 * reader copies to find "kind" and deserialize the whole object from its start into the matching
 * variant. The second advances the real reader to the closing token while validating "kind". It
 * then wraps the first filled variant. Write opens a single object and lets each non-null
 * variant's registered converter write its members into it, then calls this type's own
 * WriteProperties.
 */
using Talrara.Generated.Client;
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="WriteOutcomeAdvancePaymentList" />
/// </summary>
public class WriteOutcomeAdvancePaymentListJsonConverter : JsonConverter<WriteOutcomeAdvancePaymentList>
{
    /// <summary>
    /// A Json reader.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="JsonException"></exception>
    /// <returns></returns>
    public override WriteOutcomeAdvancePaymentList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Marks this object's level: its own members are one deeper and its closing token is at
        // this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Kind is only validated here; which variant is built depends on the first pass, not on
        // this Option.
        Option<WriteOutcomeAdvancePaymentList.KindEnum?> kind = default;

        WriteBlocked? writeBlocked = null;
        WriteDenied? writeDenied = null;
        WriteFailed? writeFailed = null;
        WriteLocked? writeLocked = null;
        WriteOkAdvancePaymentList? writeOkAdvancePaymentList = null;
        WriteQueued? writeQueued = null;
        // Utf8JsonReader is a struct, so each assignment snapshots the position at the opening
        // token, and each variant can deserialize the whole object from its own copy without
        // moving the main reader.
        Utf8JsonReader writeBlockedReader = utf8JsonReader;
        Utf8JsonReader writeDeniedReader = utf8JsonReader;
        Utf8JsonReader writeFailedReader = utf8JsonReader;
        Utf8JsonReader writeLockedReader = utf8JsonReader;
        Utf8JsonReader writeOkAdvancePaymentListReader = utf8JsonReader;
        Utf8JsonReader writeQueuedReader = utf8JsonReader;

        // A separate copy drives the search for "kind", so the main reader still sits on the
        // opening token for the second pass.
        Utf8JsonReader discriminatorReader = utf8JsonReader;
        while (discriminatorReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && discriminatorReader.TokenType == JsonTokenType.EndObject && currentDepth == discriminatorReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && discriminatorReader.TokenType == JsonTokenType.EndArray && currentDepth == discriminatorReader.CurrentDepth)
                break;

            // The depth test skips a "kind" name nested inside another member; only the outer
            // object's discriminator selects the variant.
            if (discriminatorReader.TokenType == JsonTokenType.PropertyName && currentDepth == discriminatorReader.CurrentDepth - 1)
            {
                string? propertyName = discriminatorReader.GetString();
                discriminatorReader.Read();

                // propertyName can be null, so the null-conditional call with a false fallback
                // avoids a NullReferenceException.
                if (propertyName?.Equals("kind") ?? false)
                {
                    // A JSON null for kind gives null here, so no variant is filled; a non-string
                    // token makes GetString throw.
                    var kindRawValue = discriminatorReader.GetString();

                    if (kindRawValue?.Equals("blocked") ?? false)
                        writeBlocked = JsonSerializer.Deserialize<WriteBlocked?>(ref writeBlockedReader, jsonSerializerOptions);

                    if (kindRawValue?.Equals("denied") ?? false)
                        writeDenied = JsonSerializer.Deserialize<WriteDenied?>(ref writeDeniedReader, jsonSerializerOptions);

                    // The "error" kind builds WriteFailed. For example, {"kind":"error", ...} is
                    // read in full from writeFailedReader, which still sits at the opening brace,
                    // into a WriteFailed.
                    if (kindRawValue?.Equals("error") ?? false)
                        writeFailed = JsonSerializer.Deserialize<WriteFailed?>(ref writeFailedReader, jsonSerializerOptions);

                    if (kindRawValue?.Equals("locked") ?? false)
                        writeLocked = JsonSerializer.Deserialize<WriteLocked?>(ref writeLockedReader, jsonSerializerOptions);

                    if (kindRawValue?.Equals("ok") ?? false)
                        writeOkAdvancePaymentList = JsonSerializer.Deserialize<WriteOkAdvancePaymentList?>(ref writeOkAdvancePaymentListReader, jsonSerializerOptions);

                    if (kindRawValue?.Equals("queued") ?? false)
                        writeQueued = JsonSerializer.Deserialize<WriteQueued?>(ref writeQueuedReader, jsonSerializerOptions);
                }
            }
        }

        // This pass moves the real reader to the closing token, which the serializer requires when
        // Read returns, and checks only "kind", since the variant's members were already read in
        // the first pass.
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
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            // Each kind is accepted here; any other string throws a
                            // JsonException.
                            WriteOutcomeAdvancePaymentList.KindEnum? kindValue = WriteOutcomeAdvancePaymentList.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();
                            kind = new Option<WriteOutcomeAdvancePaymentList.KindEnum?>(kindValue);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // An object with no "kind" member fills no variant and throws ArgumentException here
        // before the variant checks.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class WriteOutcomeAdvancePaymentList.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeAdvancePaymentList.");

        // A single kind value fills exactly one variant; if the object repeats kind with different
        // known values, several may be filled and this order picks blocked, denied, error, locked,
        // ok, then queued.
        if (writeBlocked != null)
            return new WriteOutcomeAdvancePaymentList(writeBlocked);

        if (writeDenied != null)
            return new WriteOutcomeAdvancePaymentList(writeDenied);

        if (writeFailed != null)
            return new WriteOutcomeAdvancePaymentList(writeFailed);

        if (writeLocked != null)
            return new WriteOutcomeAdvancePaymentList(writeLocked);

        if (writeOkAdvancePaymentList != null)
            return new WriteOutcomeAdvancePaymentList(writeOkAdvancePaymentList);

        if (writeQueued != null)
            return new WriteOutcomeAdvancePaymentList(writeQueued);

        // Reached when kind is a known value but the matching variant deserialized to null.
        throw new JsonException();
    }

    /// <summary>
    /// A Json writer.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeAdvancePaymentList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WriteOutcomeAdvancePaymentList writeOutcomeAdvancePaymentList, JsonSerializerOptions jsonSerializerOptions)
    {
        // Every variant present writes into this one object, so their members end up side by side.
        writer.WriteStartObject();

        if (writeOutcomeAdvancePaymentList.WriteOkAdvancePaymentList != null)
        {
            // First throws if no converter in the options can convert the variant's runtime type,
            // and the cast throws if the first match is another class, so this converter must be
            // registered ahead of any other that accepts the type.
            WriteOkAdvancePaymentListJsonConverter writeOkAdvancePaymentListJsonConverter = (WriteOkAdvancePaymentListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeAdvancePaymentList.WriteOkAdvancePaymentList.GetType()));
            writeOkAdvancePaymentListJsonConverter.WriteProperties(writer, writeOutcomeAdvancePaymentList.WriteOkAdvancePaymentList, jsonSerializerOptions);
        }

        if (writeOutcomeAdvancePaymentList.WriteQueued != null)
        {
            WriteQueuedJsonConverter writeQueuedJsonConverter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeAdvancePaymentList.WriteQueued.GetType()));
            writeQueuedJsonConverter.WriteProperties(writer, writeOutcomeAdvancePaymentList.WriteQueued, jsonSerializerOptions);
        }

        if (writeOutcomeAdvancePaymentList.WriteLocked != null)
        {
            WriteLockedJsonConverter writeLockedJsonConverter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeAdvancePaymentList.WriteLocked.GetType()));
            writeLockedJsonConverter.WriteProperties(writer, writeOutcomeAdvancePaymentList.WriteLocked, jsonSerializerOptions);
        }

        if (writeOutcomeAdvancePaymentList.WriteBlocked != null)
        {
            WriteBlockedJsonConverter writeBlockedJsonConverter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeAdvancePaymentList.WriteBlocked.GetType()));
            writeBlockedJsonConverter.WriteProperties(writer, writeOutcomeAdvancePaymentList.WriteBlocked, jsonSerializerOptions);
        }

        if (writeOutcomeAdvancePaymentList.WriteDenied != null)
        {
            WriteDeniedJsonConverter writeDeniedJsonConverter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeAdvancePaymentList.WriteDenied.GetType()));
            writeDeniedJsonConverter.WriteProperties(writer, writeOutcomeAdvancePaymentList.WriteDenied, jsonSerializerOptions);
        }

        if (writeOutcomeAdvancePaymentList.WriteFailed != null)
        {
            WriteFailedJsonConverter writeFailedJsonConverter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeAdvancePaymentList.WriteFailed.GetType()));
            writeFailedJsonConverter.WriteProperties(writer, writeOutcomeAdvancePaymentList.WriteFailed, jsonSerializerOptions);
        }


        // This type's own WriteProperties has an empty body, so the object's content comes only
        // from the variant converters above.
        WriteProperties(writer, writeOutcomeAdvancePaymentList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// A Json writer for properties.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOutcomeAdvancePaymentList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeAdvancePaymentList writeOutcomeAdvancePaymentList, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
