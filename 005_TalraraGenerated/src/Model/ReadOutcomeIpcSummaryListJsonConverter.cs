/*
 * Reads and writes a kind-tagged IPC summary list outcome as a single flat JSON object. Read first
 * scans a copy of the reader for the top-level "kind" property and deserializes the whole object
 * again as the variant that value names. It then walks the real reader to the matching end token
 * while parsing kind, and finally wraps whichever variant it found. Write opens one object and has
 * each non-null variant's converter, taken from the options, add its properties into it, so no
 * nested object appears.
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
    /// A Json converter for type <see cref="ReadOutcomeIpcSummaryList" />
    /// </summary>
    public class ReadOutcomeIpcSummaryListJsonConverter : JsonConverter<ReadOutcomeIpcSummaryList>
    {
        /// <summary>
        /// Holds no fields, so Read and Write depend only on their arguments.
        /// </summary>
        public ReadOutcomeIpcSummaryListJsonConverter() { }

        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeIpcSummaryList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeIpcSummaryList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. End tokens and direct property names are found by
            // comparing against it, so anything nested inside the value is passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read is entered with the reader on the value's first token, so a string, number or
            // literal is rejected at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<Model.ReadOutcomeIpcSummaryList.KindEnum?> kind = default;
            global::Talrara.Generated.Model.ReadDenied? readDenied = default;
            global::Talrara.Generated.Model.ReadEmpty? readEmpty = default;
            global::Talrara.Generated.Model.ReadFailed? readFailed = default;
            global::Talrara.Generated.Model.ReadOkIpcSummaryList? readOkIpcSummaryList = default;

            // Utf8JsonReader is a struct, so this assignment makes an independent cursor: the
            // lookahead moves only the copy and leaves the caller's reader on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                // Stops at the end token that closes the value itself; the end of a nested object
                // sits deeper and does not match.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // For an array start, no property name sits exactly one level down, so kind is
                // never found and the method ends at the required-property check.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only property names of the top object pass. In {"a":{"kind":"ok"}} the inner
                // kind is at currentDepth + 2 and is skipped.
                if (utf8JsonReaderDiscriminator.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReaderDiscriminator.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReaderDiscriminator.GetString();

                // Moves onto the property's value; if the input ends here, the scan stops.
                if (!utf8JsonReaderDiscriminator.Read())
                    break;

                // string.Equals is ordinal and case sensitive, so "Kind" is not treated as the
                // discriminator.
                if (propertyName?.Equals("kind") ?? false)
                {
                    // A JSON null gives null here and selects no variant; a number or other
                    // non-string token makes GetString throw InvalidOperationException.
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // Each match copies the caller's reader while it is still on the opening
                    // token, so the variant is deserialized from the whole object including kind.
                    // Example: {"kind":"denied","x":1} is read in full as ReadDenied.
                    if (discriminator?.Equals("denied") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readDenied = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadDenied>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    if (discriminator?.Equals("empty") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readEmpty = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadEmpty>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    if (discriminator?.Equals("error") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readFailed = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadFailed>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    // If kind occurs more than once with different values, more than one variant
                    // can be filled, and the return order below decides which one is used.
                    if (discriminator?.Equals("ok") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readOkIpcSummaryList = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadOkIpcSummaryList>(ref localUtf8JsonReader, jsonSerializerOptions); }
                }
            }

            // A converter must leave the reader on the last token of its value, so this second
            // pass advances the real reader to the matching end token while picking up kind.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same rule as the lookahead: only direct properties of the object are examined.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();

                    // Moves from the property name to its value; the result of Read is not
                    // checked.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();

                            // Each kind maps to KindEnum here, so only a non-null value that
                            // names no kind throws JsonException at this point.
                            kind = kindRawValue == null
                                ? kind
                                : new Option<Model.ReadOutcomeIpcSummaryList.KindEnum?>(Model.ReadOutcomeIpcSummaryList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;
                        // Other properties are already part of the variant read in the lookahead.
                        // Their nested tokens fail the depth test on later iterations and are
                        // passed over.
                        default:
                            break;
                    }
                }
            }

            // A missing or null kind ends here with ArgumentException rather than JsonException,
            // so a caller catching only JsonException will not catch it.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeIpcSummaryList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeIpcSummaryList.");

            // Variants are tested in the fixed order denied, empty, failed, ok, and the first one
            // that was set is wrapped.
            if (readDenied is not null)
                return new ReadOutcomeIpcSummaryList(readDenied);

            if (readEmpty is not null)
                return new ReadOutcomeIpcSummaryList(readEmpty);

            if (readFailed is not null)
                return new ReadOutcomeIpcSummaryList(readFailed);

            if (readOkIpcSummaryList is not null)
                return new ReadOutcomeIpcSummaryList(readOkIpcSummaryList);

            // Reached when kind was parsed but none of the four variant locals was set.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeIpcSummaryList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeIpcSummaryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeIpcSummaryList readOutcomeIpcSummaryList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object holds everything; variants add their properties into it rather than
            // as nested objects.
            writer.WriteStartObject();

            // The converter used is the first one in options.Converters whose CanConvert accepts
            // the variant's runtime type. First throws InvalidOperationException if none matches,
            // and the cast throws InvalidCastException if the first match is another converter
            // type.
            if (readOutcomeIpcSummaryList.ReadOkIpcSummaryList != null)
                ((ReadOkIpcSummaryListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcSummaryList.ReadOkIpcSummaryList.GetType()))).WriteProperties(writer, readOutcomeIpcSummaryList.ReadOkIpcSummaryList, jsonSerializerOptions);

            // Variants are written in the order ok, empty, failed, denied. If several are set, all
            // their properties go into the same object.
            if (readOutcomeIpcSummaryList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcSummaryList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeIpcSummaryList.ReadEmpty, jsonSerializerOptions);

            if (readOutcomeIpcSummaryList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcSummaryList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeIpcSummaryList.ReadFailed, jsonSerializerOptions);

            if (readOutcomeIpcSummaryList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcSummaryList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeIpcSummaryList.ReadDenied, jsonSerializerOptions);

            // This type's own WriteProperties has an empty body, so nothing is added here and this
            // converter writes no kind property itself.
            WriteProperties(writer, readOutcomeIpcSummaryList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeIpcSummaryList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeIpcSummaryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeIpcSummaryList readOutcomeIpcSummaryList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
