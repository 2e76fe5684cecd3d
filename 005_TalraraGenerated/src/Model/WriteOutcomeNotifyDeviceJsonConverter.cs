/*
 * Turns JSON into a WriteOutcomeNotifyDevice and back, choosing one of six variant types by the
 * string in the object's top-level "kind" property. Read scans a copy of the reader for "kind"
 * without moving the caller's reader. It deserializes the matching variant from a further copy
 * still on the opening token, so the variant reads the whole object. A second pass moves the real
 * reader to the matching closing token and checks that "kind" names a known member. Write opens
 * one object and has each set variant's converter write its properties inside it.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeNotifyDevice" />
    /// </summary>
    public class WriteOutcomeNotifyDeviceJsonConverter : JsonConverter<WriteOutcomeNotifyDevice>
    {

        /// <summary>
        /// The method called to read and parse a JSON payload into an instance of type WriteOutcomeNotifyDevice
        /// </summary>
        /// <param name="utf8JsonReader"><see cref="Utf8JsonReader"/>.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        /// <returns>A new <see cref="WriteOutcomeNotifyDevice" />.</returns>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomeNotifyDevice Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; properties of this object sit one level deeper, and the
            // closing token is the one back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start, such as a string or null, ends with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Tells both loops whether EndObject or EndArray closes this value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Holds its default until the second pass reads a top-level "kind" string that names a
            // known member.
            Client.Option<WriteOutcomeNotifyDevice.KindEnum?> kind = default;
            // The first pass sets at most the variant(s) named by "kind"; all others stay null.
            WriteBlocked writeBlocked = default;
            WriteDenied writeDenied = default;
            WriteFailed writeFailed = default;
            WriteLocked writeLocked = default;
            WriteOkNotifyDevice writeOkNotifyDevice = default;
            WriteQueued writeQueued = default;

            // Copying the struct copies the position, so scanning here leaves utf8JsonReader on
            // the start token for the variant copies and the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only names one level below the start count: with the start at depth 0, a "kind"
                // at depth 2 inside a child object is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();
                    // Steps onto the value; a nested object's tokens are then walked past by the
                    // loop, and the depth checks keep them out.
                    utf8JsonReaderDiscriminator.Read();

                    // Scanning continues after a match, so a repeated top-level "kind" with other
                    // text sets a second variant, and the return order below picks one.
                    if (discriminator?.Equals("kind") == true)
                    {
                        // GetString gives null for a JSON null and throws
                        // InvalidOperationException for a non-string token.
                        var deserializedKind = utf8JsonReaderDiscriminator.GetString();
                        // Every branch copies the reader still at the start token, handing the
                        // variant's deserializer the full object, "kind" included.
                        if (deserializedKind?.Equals("blocked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (deserializedKind?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        // The kind "error" maps to WriteFailed.
                        if (deserializedKind?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (deserializedKind?.Equals("locked") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        // For {"kind":"ok", ...} only this branch runs and writeOkNotifyDevice is
                        // filled.
                        if (deserializedKind?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkNotifyDevice = utf8JsonReader;
                            writeOkNotifyDevice = JsonSerializer.Deserialize<WriteOkNotifyDevice>(ref utf8JsonReaderWriteOkNotifyDevice, jsonSerializerOptions);
                        }

                        if (deserializedKind?.Equals("queued") == true)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass moves the caller's reader itself; it has to finish on the matching closing
            // token so the serializer resumes after this value.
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

                    switch(propertyName)
                    {
                        case "kind":
                            // A JSON null yields null and leaves kind without a value, so the
                            // required check below fails.
                            var kindRawValue = utf8JsonReader.GetString();
                            // Unknown text, for example "pending", makes
                            // KindEnumFromStringOrDefault return null, which ?? turns into a
                            // JsonException.
                            if (kindRawValue != null)
                                kind = new Client.Option<WriteOutcomeNotifyDevice.KindEnum?>(WriteOutcomeNotifyDevice.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // No top-level "kind", or "kind": null, ends here with ArgumentException rather than
            // JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeNotifyDevice.", nameof(kind));

            // Rejects a kind marked set but holding no value.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeNotifyDevice.");

            // The first non-null variant in the order blocked, denied, failed, locked, ok, queued
            // is wrapped; a single "kind" leaves only one non-null.
            if (writeBlocked != null)
                return new WriteOutcomeNotifyDevice(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeNotifyDevice(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeNotifyDevice(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeNotifyDevice(writeLocked);

            if (writeOkNotifyDevice != null)
                return new WriteOutcomeNotifyDevice(writeOkNotifyDevice);

            if (writeQueued != null)
                return new WriteOutcomeNotifyDevice(writeQueued);

            // Reached when the first pass left every variant null.
            throw new JsonException();
        }

        /// <summary>
        /// The method called to serialize <see cref="WriteOutcomeNotifyDevice"/> to JSON.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/>.</param>
        /// <param name="writeOutcomeNotifyDevice">The <see cref="WriteOutcomeNotifyDevice"/>.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/>.</param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeNotifyDevice writeOutcomeNotifyDevice, JsonSerializerOptions jsonSerializerOptions)
        {
            // One object is opened and every variant writes into it, so the result is flat.
            writer.WriteStartObject();

            // Uses the first registered converter that accepts the runtime type; First throws
            // InvalidOperationException if none does, and the cast throws InvalidCastException if
            // a different converter matches first.
            if (writeOutcomeNotifyDevice.WriteOkNotifyDevice != null)
             ((WriteOkNotifyDeviceJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyDevice.WriteOkNotifyDevice.GetType()))).WriteProperties(writer, writeOutcomeNotifyDevice.WriteOkNotifyDevice, jsonSerializerOptions);
            // Each non-null field is written in turn; constructors set one, but the public setters
            // allow several, whose properties then share one object.
            if (writeOutcomeNotifyDevice.WriteQueued != null)
             ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyDevice.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeNotifyDevice.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeNotifyDevice.WriteLocked != null)
             ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyDevice.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeNotifyDevice.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeNotifyDevice.WriteBlocked != null)
             ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyDevice.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeNotifyDevice.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeNotifyDevice.WriteDenied != null)
             ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyDevice.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeNotifyDevice.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeNotifyDevice.WriteFailed != null)
             ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeNotifyDevice.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeNotifyDevice.WriteFailed, jsonSerializerOptions);

            // Adds nothing, as this class's WriteProperties below has an empty body.
            WriteProperties(writer, writeOutcomeNotifyDevice, jsonSerializerOptions);

            // Closes the object opened at the start.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeNotifyDevice"/>
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/></param>
        /// <param name="writeOutcomeNotifyDevice">The <see cref="WriteOutcomeNotifyDevice"/>.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeNotifyDevice writeOutcomeNotifyDevice, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
