/*
 * Reads and writes ReadOutcomeCpVariationList, a wrapper around one of four outcome variants
 * chosen by the JSON "kind" string. Read scans the value twice. First, a copied reader finds a
 * direct "kind" property and deserializes the whole object as the matching variant. Then the
 * caller's reader walks to the closing token and checks that kind maps to a KindEnum value. Write
 * flattens every set variant into one JSON object through that variant converter's
 * WriteProperties, so those converters must be registered in the same JsonSerializerOptions.
 */
#pragma warning disable 1591

#nullable enable

using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type ReadOutcomeCpVariationList
    /// </summary>
    public class ReadOutcomeCpVariationListJsonConverter : JsonConverter<ReadOutcomeCpVariationList>
    {
        /// <summary>
        /// Returns a ReadOutcomeCpVariationList from the Json object
        /// </summary>
        public override ReadOutcomeCpVariationList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Tokens at this depth close the value, and direct properties sit exactly one level
            // deeper. For a top-level object the depth is 0, so "kind" counts only at depth 1, and
            // a "kind" inside a nested object at depth 2 or more is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A string, number or null where the value starts fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeCpVariationList.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkCpVariationList? readOkCpVariationList = default;

            // Utf8JsonReader is a struct, so this copy scans ahead without moving the caller's
            // reader. The caller's reader must still sit on the opening token for the variant
            // copies and for the second scan.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // In an array the direct children are values, not property names, so an array
                // start never yields a kind and ends in the missing-kind ArgumentException.
                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();

                    utf8JsonReaderOuter.Read();

                    if ("kind".Equals(propertyName))
                    {
                        string? kindRawValue = utf8JsonReaderOuter.GetString();

                        // Each variant is deserialized from a fresh copy of the original reader,
                        // still on the opening token, so the variant's converter sees the entire
                        // object, "kind" included. A kind text matching none of the four fills
                        // nothing here and is rejected in the second scan.
                        if (kindRawValue?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }

                        else if (kindRawValue?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }

                        else if (kindRawValue?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }

                        else if ("ok".Equals(kindRawValue))
                        {
                            Utf8JsonReader utf8JsonReaderReadOkCpVariationList = utf8JsonReader;
                            readOkCpVariationList = JsonSerializer.Deserialize<ReadOkCpVariationList>(ref utf8JsonReaderReadOkCpVariationList, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This loop leaves the caller's reader on the value's own closing token, which
            // System.Text.Json requires of a converter, and it checks kind on its own. Other
            // properties are stepped over because only "kind" has a case.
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
                                // A null result means the text is not a known kind and becomes a
                                // JsonException. With duplicate "kind" keys the last one is kept
                                // here, while the first scan may have filled several variants.
                                ReadOutcomeCpVariationList.KindEnum? kindValue = ReadOutcomeCpVariationList.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomeCpVariationList.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or JSON-null kind ends up here and throws ArgumentException, not
            // JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeCpVariationList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCpVariationList.");

            // When several variants were filled, the first in the order denied, empty, error, ok
            // is returned and the rest are dropped.
            if (readDenied != null)
                return new ReadOutcomeCpVariationList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCpVariationList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCpVariationList(readFailed);

            if (readOkCpVariationList != null)
                return new ReadOutcomeCpVariationList(readOkCpVariationList);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeCpVariationList
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeCpVariationList readOutcomeCpVariationList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            if (readOutcomeCpVariationList.ReadOkCpVariationList != null)
            {
                // The first registered converter whose CanConvert accepts the variant's runtime
                // type is used. First throws InvalidOperationException when none matches, and the
                // cast throws InvalidCastException when the match is another converter type.
                ReadOkCpVariationListJsonConverter converter = (ReadOkCpVariationListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpVariationList.ReadOkCpVariationList.GetType()));
                converter.WriteProperties(writer, readOutcomeCpVariationList.ReadOkCpVariationList, jsonSerializerOptions);
            }
            if (readOutcomeCpVariationList.ReadEmpty != null)
            {
                ReadEmptyJsonConverter converter = (ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpVariationList.ReadEmpty.GetType()));
                converter.WriteProperties(writer, readOutcomeCpVariationList.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeCpVariationList.ReadFailed != null)
            {
                ReadFailedJsonConverter converter = (ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpVariationList.ReadFailed.GetType()));
                converter.WriteProperties(writer, readOutcomeCpVariationList.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeCpVariationList.ReadDenied != null)
            {
                ReadDeniedJsonConverter converter = (ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpVariationList.ReadDenied.GetType()));
                converter.WriteProperties(writer, readOutcomeCpVariationList.ReadDenied, jsonSerializerOptions);
            }

            // This call writes nothing, so the object holds only what the variant converters
            // wrote.
            WriteProperties(writer, readOutcomeCpVariationList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ReadOutcomeCpVariationList
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeCpVariationList readOutcomeCpVariationList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
#pragma warning restore 1591
