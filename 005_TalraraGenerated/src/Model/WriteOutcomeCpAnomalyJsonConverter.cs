/*
 * Converts WriteOutcomeCpAnomaly to and from JSON with System.Text.Json, choosing the union member
 * from the object's "kind" property. Read makes two passes: a copied reader finds "kind" and
 * deserializes the whole object into the matching member type, then the caller's reader walks to
 * the closing token and checks that "kind" names a KindEnum member. Write opens one JSON object
 * and has each set member's own converter, found in the serializer options, write its properties
 * into it.
 */
using Talrara.Generated.Client;
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeCpAnomaly" />
    /// </summary>
    public class WriteOutcomeCpAnomalyJsonConverter : JsonConverter<WriteOutcomeCpAnomaly>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeCpAnomaly" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WriteOutcomeCpAnomaly Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the starting token; both loops use it to stop at the matching end token and
            // to accept only properties exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start may begin the value; a bare string, number or null
            // token throws JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind is set only by the second loop, while each member slot below is filled only by
            // the first loop when the discriminator names its kind.
            Option<WriteOutcomeCpAnomaly.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkCpAnomaly? writeOkCpAnomaly = null;
            WriteQueued? writeQueued = null;

            // Utf8JsonReader is a struct, so this copy keeps its own position over the same data;
            // scanning ahead with it leaves the caller's reader on the start token for the member
            // deserializers and the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Ends the scan at the end token on the starting depth; with the object at depth
                // 0, nested objects close at depth 1 or deeper and are read through.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Property names directly inside the object sit at currentDepth + 1, so a "kind"
                // inside a nested object is ignored; after an array start, names lie at least two
                // levels down, none match, and the required-kind check later throws.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    // string.Equals is ordinal and case-sensitive here, so "Kind" is not taken as
                    // the discriminator.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A JSON null value gives null and matches no branch; a number or other
                        // non-string token makes GetString throw InvalidOperationException.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        // Each match deserializes from a fresh copy of the caller's reader, still
                        // on the start token, so the member type reads the whole object, "kind"
                        // included; a value such as "Blocked" with a capital matches nothing.
                        if (discriminator?.Equals("blocked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteBlocked = utf8JsonReader;
                            writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderWriteBlocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteDenied = utf8JsonReader;
                            writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderWriteDenied, jsonSerializerOptions);
                        }

                        // The "error" kind is carried by WriteFailed.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteFailed = utf8JsonReader;
                            writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderWriteFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("locked") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteLocked = utf8JsonReader;
                            writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderWriteLocked, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteOkCpAnomaly = utf8JsonReader;
                            writeOkCpAnomaly = JsonSerializer.Deserialize<WriteOkCpAnomaly>(ref utf8JsonReaderWriteOkCpAnomaly, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("queued") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderWriteQueued = utf8JsonReader;
                            writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderWriteQueued, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Second pass on the caller's reader: it has to finish on this value's closing token,
            // as a JsonConverter's Read must, so the serializer can resume after the value.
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

                    // If "kind" occurs more than once, the last string value read here decides
                    // kind.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null kind skips assignment, so kind keeps its default and the
                        // required check below throws ArgumentException.
                        if (kindRawValue != null)
                        {
                            // Each kind maps to KindEnum, so only a string that names no kind
                            // throws JsonException here.
                            WriteOutcomeCpAnomaly.KindEnum? kindValue = WriteOutcomeCpAnomaly.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Option<WriteOutcomeCpAnomaly.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // A missing "kind", or one that is only JSON null, ends here with ArgumentException
            // rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeCpAnomaly.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeCpAnomaly.");

            // Slots are tested in the fixed order blocked, denied, error, locked, ok, queued; with
            // "kind":"ok" then "kind":"queued", both slots fill, kind ends as Queued, yet
            // WriteOkCpAnomaly is returned because ok comes first.
            if (writeBlocked != null)
                return new WriteOutcomeCpAnomaly(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeCpAnomaly(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeCpAnomaly(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeCpAnomaly(writeLocked);

            if (writeOkCpAnomaly != null)
                return new WriteOutcomeCpAnomaly(writeOkCpAnomaly);

            if (writeQueued != null)
                return new WriteOutcomeCpAnomaly(writeQueued);

            // Reached only when every member deserialization that ran returned null, since a kind
            // that passed the checks above also matched a discriminator branch in the first loop.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeCpAnomaly"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCpAnomaly"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            WriteOutcomeCpAnomaly writeOutcomeCpAnomaly,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Each set member writes its fields into this one object, in the order Ok, Queued,
            // Locked, Blocked, Denied, Failed.
            writer.WriteStartObject();

            // First picks the earliest registered converter whose CanConvert accepts the member's
            // runtime type; with none it throws InvalidOperationException, and if another
            // converter type matches first the cast throws InvalidCastException.
            if (writeOutcomeCpAnomaly.WriteOkCpAnomaly != null)
                ((WriteOkCpAnomalyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpAnomaly.WriteOkCpAnomaly.GetType()))).WriteProperties(writer, writeOutcomeCpAnomaly.WriteOkCpAnomaly, jsonSerializerOptions);
            // The constructors set one member each, but the properties have public setters, so
            // more than one may be set and each is written.
            if (writeOutcomeCpAnomaly.WriteQueued != null)
                ((WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpAnomaly.WriteQueued.GetType()))).WriteProperties(writer, writeOutcomeCpAnomaly.WriteQueued, jsonSerializerOptions);
            if (writeOutcomeCpAnomaly.WriteLocked != null)
                ((WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpAnomaly.WriteLocked.GetType()))).WriteProperties(writer, writeOutcomeCpAnomaly.WriteLocked, jsonSerializerOptions);
            if (writeOutcomeCpAnomaly.WriteBlocked != null)
                ((WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpAnomaly.WriteBlocked.GetType()))).WriteProperties(writer, writeOutcomeCpAnomaly.WriteBlocked, jsonSerializerOptions);
            if (writeOutcomeCpAnomaly.WriteDenied != null)
                ((WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpAnomaly.WriteDenied.GetType()))).WriteProperties(writer, writeOutcomeCpAnomaly.WriteDenied, jsonSerializerOptions);
            if (writeOutcomeCpAnomaly.WriteFailed != null)
                ((WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeCpAnomaly.WriteFailed.GetType()))).WriteProperties(writer, writeOutcomeCpAnomaly.WriteFailed, jsonSerializerOptions);

            // This converter's WriteProperties has an empty body, so it adds no fields; whatever
            // the output holds, "kind" included, comes from member converters.
            WriteProperties(writer, writeOutcomeCpAnomaly, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOutcomeCpAnomaly"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeCpAnomaly"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WriteOutcomeCpAnomaly writeOutcomeCpAnomaly,
            JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
