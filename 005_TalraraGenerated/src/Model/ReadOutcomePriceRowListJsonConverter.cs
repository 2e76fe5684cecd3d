/*
 * Maps a ReadOutcomePriceRowList to and from one flat JSON object in which a string "kind" member
 * selects the denied, empty, error or ok variant. On read, a copy of the reader searches ahead for
 * "kind" and deserializes the complete object as the chosen variant, starting from the opening
 * token. Afterwards the caller's reader is driven to the matching closing token while "kind" is
 * decoded with ReadOutcomePriceRowList.KindEnumFromStringOrDefault. On write, one object is opened
 * and each set variant's registered converter writes its members into it.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomePriceRowList" />
    /// </summary>
    public class ReadOutcomePriceRowListJsonConverter : JsonConverter<ReadOutcomePriceRowList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomePriceRowList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomePriceRowList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both loops use this depth: the closer at the same depth ends the value, and property
            // names one level below it are this object's own members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start fails here. An array start gets
            // through, but with no direct member names the required "kind" check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Left unset when "kind" is missing or holds JSON null.
            Option<ReadOutcomePriceRowList.KindEnum?> kind = default;
            // Only the lookahead pass assigns these; a fixed priority order picks the result.
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkPriceRowList? readOkPriceRowList = null;

            // The struct copy scans ahead, while the caller's reader stays on the opening token.
            Utf8JsonReader utf8JsonReaderLookahead = utf8JsonReader;

            while (utf8JsonReaderLookahead.Read())
            {
                // Leaves the scan at the closer matching the start token; closers of nested values
                // have a greater depth and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderLookahead.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderLookahead.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderLookahead.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderLookahead.CurrentDepth)
                    break;

                // Restricts matching to direct members: a root-level outcome has its "kind" at
                // depth 1, and a "kind" inside a nested object, at depth 2, is ignored.
                if (utf8JsonReaderLookahead.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderLookahead.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderLookahead.GetString();
                    // Advances from the name onto its value.
                    utf8JsonReaderLookahead.Read();

                    // Case-sensitive, ordinal match on the member name.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // Yields null for a JSON null value and throws InvalidOperationException
                        // for a number, boolean or container.
                        string? discriminator = utf8JsonReaderLookahead.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // The variant is read from yet another copy set at the opening token,
                            // so it receives the entire flat object, "kind" and all, without
                            // moving the caller's reader.
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderEmpty, jsonSerializerOptions);
                        }

                        // The discriminator "error" selects ReadFailed.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderOkPriceRowList = utf8JsonReader;
                            readOkPriceRowList = JsonSerializer.Deserialize<ReadOkPriceRowList>(ref utf8JsonReaderOkPriceRowList, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The caller's reader must end on this value's closing token, and only this pass moves
            // it there.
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

                    if (propertyName == "kind")
                    {
                        // A null "kind" skips the assignment, so it counts as missing.
                        if (utf8JsonReader.GetString() is string kindRawValue)
                        {
                            // Accepts exactly "denied", "empty", "error" or "ok"; other text such
                            // as "Error" returns null and is rejected with JsonException.
                            ReadOutcomePriceRowList.KindEnum? kindDecoded = ReadOutcomePriceRowList.KindEnumFromStringOrDefault(kindRawValue);
                            if (!kindDecoded.HasValue)
                                throw new JsonException();
                            // Later occurrences of "kind" overwrite earlier ones.
                            kind = new Option<ReadOutcomePriceRowList.KindEnum?>(kindDecoded);
                        }
                    }
                }
            }

            // A missing "kind" raises ArgumentException instead of JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomePriceRowList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomePriceRowList.");

            // Priority runs denied, empty, failed, ok. Example: {"kind":"denied",...} fills
            // readDenied, so this first check returns it.
            if (readDenied is not null)
                return new ReadOutcomePriceRowList(readDenied);

            if (readEmpty is not null)
                return new ReadOutcomePriceRowList(readEmpty);

            if (readFailed is not null)
                return new ReadOutcomePriceRowList(readFailed);

            if (readOkPriceRowList is not null)
                return new ReadOutcomePriceRowList(readOkPriceRowList);

            // Reached if kind decoded but none of the variant values was filled.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomePriceRowList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePriceRowList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomePriceRowList readOutcomePriceRowList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Looks up the first converter in the options that can convert the variant's runtime
            // type and casts it to its concrete class. First throws InvalidOperationException if
            // nothing matches, and the cast fails with InvalidCastException if another class
            // matches first. WriteProperties then emits the variant's members inside the already
            // opened object, producing the flat shape Read parses.
            if (readOutcomePriceRowList.ReadOkPriceRowList != null)
                ((ReadOkPriceRowListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePriceRowList.ReadOkPriceRowList.GetType()))).WriteProperties(writer, readOutcomePriceRowList.ReadOkPriceRowList, jsonSerializerOptions);

            // Each non-null variant writes its members; an instance from Read carries only one.
            if (readOutcomePriceRowList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePriceRowList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomePriceRowList.ReadEmpty, jsonSerializerOptions);

            if (readOutcomePriceRowList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePriceRowList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomePriceRowList.ReadFailed, jsonSerializerOptions);

            if (readOutcomePriceRowList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePriceRowList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomePriceRowList.ReadDenied, jsonSerializerOptions);

            // This class's members are written last, just before the object is closed.
            WriteProperties(writer, readOutcomePriceRowList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomePriceRowList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePriceRowList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomePriceRowList readOutcomePriceRowList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
  }
}
