/*
 * Reads and writes a ReadOutcomePricePointList as a single flat JSON object whose string "kind"
 * member chooses one of four variants: denied, empty, error or ok. Read first scans a copy of the
 * reader for "kind" and deserializes the whole object as the named variant, starting again from
 * the opening token. It then advances the caller's reader to the matching closer while decoding
 * "kind" through ReadOutcomePricePointList.KindEnumFromStringOrDefault. Write opens an object and
 * lets the converter registered for each set variant fill in that variant's members.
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
    /// A Json converter for type <see cref="ReadOutcomePricePointList" />
    /// </summary>
    public class ReadOutcomePricePointListJsonConverter : JsonConverter<ReadOutcomePricePointList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomePricePointList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomePricePointList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so that the closing token at this same depth can be told apart from closers
            // of nested values, and so that direct member names can be recognised at this depth
            // plus one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Rejects any start other than an object or array. For an array, no direct property
            // names exist, so "kind" stays unset and an ArgumentException follows.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Remains unset if "kind" is absent or null.
            Option<ReadOutcomePricePointList.KindEnum?> kind = default;
            // Filled only during the lookahead scan; at the end they are checked in a fixed order.
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkPricePointList? readOkPricePointList = null;

            // Copying the struct keeps the caller's reader parked on the opening token for the
            // variant reads and the second pass.
            Utf8JsonReader utf8JsonReaderLookahead = utf8JsonReader;

            while (utf8JsonReaderLookahead.Read())
            {
                // Stops at the closer that matches the start token at the recorded depth.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderLookahead.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderLookahead.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderLookahead.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderLookahead.CurrentDepth)
                    break;

                // Example: an outcome at depth 0 has its "kind" name at depth 1; a "kind" nested
                // one object deeper sits at depth 2 and is skipped.
                if (utf8JsonReaderLookahead.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderLookahead.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderLookahead.GetString();
                    // Steps onto the member's value.
                    utf8JsonReaderLookahead.Read();

                    // Exact, case-sensitive match on the member name.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a non-string value such as a number.
                        string? discriminator = utf8JsonReaderLookahead.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Each variant read starts from a new copy positioned on the opening
                            // token, so the variant sees every member of the flat object; neither
                            // the lookahead nor the caller's reader moves.
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderEmpty, jsonSerializerOptions);
                        }

                        // "error" maps to the ReadFailed variant.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderOkPricePointList = utf8JsonReader;
                            readOkPricePointList = JsonSerializer.Deserialize<ReadOkPricePointList>(ref utf8JsonReaderOkPricePointList, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Walks the caller's reader to the closing token, which is where the serializer
            // requires it to end; without this pass the reader would still be on the opening
            // token.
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
                        // A null "kind" produces no string and is later reported as missing.
                        if (utf8JsonReader.GetString() is string kindRawValue)
                        {
                            // Only "denied", "empty", "error" and "ok" decode; any other text,
                            // including "OK", gives null, and a JsonException is thrown.
                            ReadOutcomePricePointList.KindEnum? kindDecoded = ReadOutcomePricePointList.KindEnumFromStringOrDefault(kindRawValue);
                            if (!kindDecoded.HasValue)
                                throw new JsonException();
                            // A repeated "kind" replaces the earlier value.
                            kind = new Option<ReadOutcomePricePointList.KindEnum?>(kindDecoded);
                        }
                    }
                }
            }

            // Absence of "kind" raises ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomePricePointList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomePricePointList.");

            // The first filled variant wins, in the order denied, empty, failed, ok. Example:
            // {"kind":"empty",...} fills readEmpty only, so the second check returns it.
            if (readDenied is not null)
                return new ReadOutcomePricePointList(readDenied);

            if (readEmpty is not null)
                return new ReadOutcomePricePointList(readEmpty);

            if (readFailed is not null)
                return new ReadOutcomePricePointList(readFailed);

            if (readOkPricePointList is not null)
                return new ReadOutcomePricePointList(readOkPricePointList);

            // Thrown when kind decoded but no variant value came out of the lookahead.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomePricePointList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePricePointList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomePricePointList readOutcomePricePointList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Finds the first registered converter able to handle the variant's runtime type and
            // casts it to the concrete converter class. First throws InvalidOperationException
            // when none matches, and the cast throws InvalidCastException when a different class
            // matches first. Its WriteProperties writes the variant's members straight into the
            // open object, matching the flat layout Read expects.
            if (readOutcomePricePointList.ReadOkPricePointList != null)
                ((ReadOkPricePointListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePricePointList.ReadOkPricePointList.GetType()))).WriteProperties(writer, readOutcomePricePointList.ReadOkPricePointList, jsonSerializerOptions);

            // Every non-null variant is written; Read only ever sets one.
            if (readOutcomePricePointList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePricePointList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomePricePointList.ReadEmpty, jsonSerializerOptions);

            if (readOutcomePricePointList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePricePointList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomePricePointList.ReadFailed, jsonSerializerOptions);

            if (readOutcomePricePointList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePricePointList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomePricePointList.ReadDenied, jsonSerializerOptions);

            // Written last, inside the object, before the closing brace.
            WriteProperties(writer, readOutcomePricePointList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomePricePointList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePricePointList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomePricePointList readOutcomePricePointList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
  }
}
