/*
 * Converts a kind-tagged journal entry list outcome to and from one flat JSON object. Read looks
 * ahead on a copy of the reader for the top-level "kind" property and deserializes the whole
 * object as the variant that value names. A second pass then moves the real reader to the closing
 * token, parses kind into ReadOutcomeJournalEntryList.KindEnum, and wraps the variant through one
 * of the internal one-argument constructors. Write emits a single object into which each non-null
 * variant's converter, looked up in the options, writes its properties.
 */
using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeJournalEntryList" />
    /// </summary>
    public class ReadOutcomeJournalEntryListJsonConverter : JsonConverter<ReadOutcomeJournalEntryList>
    {
        /// <summary>
        /// Keeps no state; Read and Write work only from the reader, writer and options they
        /// receive.
        /// </summary>
        public ReadOutcomeJournalEntryListJsonConverter() { }

        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeJournalEntryList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeJournalEntryList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used below to recognise the value's own end token and
            // its direct properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted as the first token; any scalar value
            // throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<Model.ReadOutcomeJournalEntryList.KindEnum?> kind = default;
            global::Talrara.Generated.Model.ReadDenied? readDenied = default;
            global::Talrara.Generated.Model.ReadEmpty? readEmpty = default;
            global::Talrara.Generated.Model.ReadFailed? readFailed = default;
            global::Talrara.Generated.Model.ReadOkJournalEntryList? readOkJournalEntryList = default;

            // Copying the struct gives a second cursor, so the lookahead can run to the end of the
            // value while the caller's reader stays on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                // Ends the lookahead at the token closing this value; end tokens of nested objects
                // are at a greater depth.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // An array start has no property names one level down, so this path finds no kind
                // and later fails the required check.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Skips every token except a property name of the top object. For
                // {"data":{"kind":"ok"}}, the nested kind is two levels down and is ignored.
                if (utf8JsonReaderDiscriminator.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReaderDiscriminator.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReaderDiscriminator.GetString();

                // Steps to the property's value; if no token follows, the lookahead ends.
                if (!utf8JsonReaderDiscriminator.Read())
                    break;

                // Matching is ordinal and case sensitive, so a property named "KIND" is not the
                // discriminator.
                if (propertyName?.Equals("kind") ?? false)
                {
                    // A JSON null yields null and matches no variant; a non-string token such as a
                    // number makes GetString throw InvalidOperationException.
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // Each branch copies the caller's reader, still at the opening token, and
                    // deserializes the full object as that variant with the same options. Example:
                    // {"kind":"empty"} is read whole as ReadEmpty.
                    if (discriminator?.Equals("denied") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readDenied = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadDenied>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    if (discriminator?.Equals("empty") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readEmpty = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadEmpty>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    if (discriminator?.Equals("error") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readFailed = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadFailed>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    // Repeated kind properties with different values can fill more than one
                    // variant; the return order below then picks one.
                    if (discriminator?.Equals("ok") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readOkJournalEntryList = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadOkJournalEntryList>(ref localUtf8JsonReader, jsonSerializerOptions); }
                }
            }

            // The real reader must finish on the value's last token, so this pass walks it to the
            // matching end token and reads kind on the way.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties of the object are examined, by the same depth rule as the
                // lookahead.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();

                    // Advances to the value without checking whether a token was read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();

                            // KindEnumFromStringOrDefault knows every kind, so only a string
                            // that names none throws JsonException here.
                            kind = kindRawValue == null
                                ? kind
                                : new Option<Model.ReadOutcomeJournalEntryList.KindEnum?>(Model.ReadOutcomeJournalEntryList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;
                        // Properties other than kind were already consumed by the variant
                        // deserialization. Tokens nested in their values fail the depth test on
                        // later iterations and are skipped.
                        default:
                            break;
                    }
                }
            }

            // A missing or null kind throws ArgumentException here, not JsonException, which
            // matters to callers that catch only JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeJournalEntryList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeJournalEntryList.");

            // Variants are tried in the order denied, empty, failed, ok, and the first non-null
            // one becomes the result.
            if (readDenied is not null)
                return new ReadOutcomeJournalEntryList(readDenied);

            if (readEmpty is not null)
                return new ReadOutcomeJournalEntryList(readEmpty);

            if (readFailed is not null)
                return new ReadOutcomeJournalEntryList(readFailed);

            if (readOkJournalEntryList is not null)
                return new ReadOutcomeJournalEntryList(readOkJournalEntryList);

            // Reached when kind was valid but none of the four variant locals was assigned.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeJournalEntryList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeJournalEntryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeJournalEntryList readOutcomeJournalEntryList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Everything goes into this single object; variants do not get a nested object of
            // their own.
            writer.WriteStartObject();

            // Takes the first converter in options.Converters whose CanConvert accepts the
            // variant's runtime type. First throws InvalidOperationException if none matches, and
            // the cast throws InvalidCastException if that converter is of another type.
            if (readOutcomeJournalEntryList.ReadOkJournalEntryList != null)
                ((ReadOkJournalEntryListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeJournalEntryList.ReadOkJournalEntryList.GetType()))).WriteProperties(writer, readOutcomeJournalEntryList.ReadOkJournalEntryList, jsonSerializerOptions);

            // Variants are written in the order ok, empty, failed, denied, the reverse of the
            // order Read uses. When several are set, their properties share one object.
            if (readOutcomeJournalEntryList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeJournalEntryList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeJournalEntryList.ReadEmpty, jsonSerializerOptions);

            if (readOutcomeJournalEntryList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeJournalEntryList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeJournalEntryList.ReadFailed, jsonSerializerOptions);

            if (readOutcomeJournalEntryList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeJournalEntryList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeJournalEntryList.ReadDenied, jsonSerializerOptions);

            // The WriteProperties of this converter is empty, so this call writes nothing and kind
            // is not emitted here.
            WriteProperties(writer, readOutcomeJournalEntryList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeJournalEntryList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeJournalEntryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeJournalEntryList readOutcomeJournalEntryList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
