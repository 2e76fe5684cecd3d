/*
 * Serializes ReadOutcomeDailyLogVocabulary, a holder for exactly the variant named by the JSON
 * "kind" string: ReadOkDailyLogVocabulary, ReadEmpty, ReadFailed or ReadDenied. Read first scans a
 * copy of the reader for a direct "kind" and hands the whole object to that variant's
 * deserializer. It then drives the original reader to the closing token, checking that kind is one
 * of the four KindEnum texts. Write produces a single object by calling WriteProperties on the
 * converter of each set variant, taken from the serializer options.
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
    /// A Json converter for type ReadOutcomeDailyLogVocabulary
    /// </summary>
    public class ReadOutcomeDailyLogVocabularyJsonConverter : JsonConverter<ReadOutcomeDailyLogVocabulary>
    {
        /// <summary>
        /// Returns a ReadOutcomeDailyLogVocabulary from the Json object
        /// </summary>
        public override ReadOutcomeDailyLogVocabulary Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded before any Read call so the loops can stop at this value's own closing
            // token, not an inner one. Direct property names are expected at this depth plus one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start is rejected here with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Option tracks whether kind was seen at all. The variant slots stay null unless the
            // first loop deserializes into them.
            Option<ReadOutcomeDailyLogVocabulary.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkDailyLogVocabulary? readOkDailyLogVocabulary = default;

            // Copying the struct reader lets this loop look ahead. The caller's reader still sits
            // on the opening token, which the variant copies and the second loop rely on.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // A direct property sits one level below the start. For an array start, nothing at
                // that level is a property name, so kind is never found and Read ends in
                // ArgumentException.
                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();

                    utf8JsonReaderOuter.Read();

                    if ("kind".Equals(propertyName))
                    {
                        string? kindRawValue = utf8JsonReaderOuter.GetString();

                        // The kind text picks the variant by exact, case-sensitive match. A null
                        // or unmatched text leaves all four slots null. For {"kind":"ok"} only the
                        // ok branch runs.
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
                            // The copy begins at the opening token, so ReadOkDailyLogVocabulary is
                            // read from the full object, "kind" and every other property included.
                            Utf8JsonReader utf8JsonReaderReadOkDailyLogVocabulary = utf8JsonReader;
                            readOkDailyLogVocabulary = JsonSerializer.Deserialize<ReadOkDailyLogVocabulary>(ref utf8JsonReaderReadOkDailyLogVocabulary, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This loop moves the caller's reader to the closing token so System.Text.Json can
            // continue after this value, and it parses kind on its own. Other properties are
            // stepped over, their values skipped by the depth checks.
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
                            // A JSON null kind is passed over and leaves kind unset. Any text
                            // outside "denied", "ok", "empty" and "error" gives null from
                            // KindEnumFromStringOrDefault and throws JsonException. With duplicate
                            // "kind" keys, the last one decides.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeDailyLogVocabulary.KindEnum? kindValue = ReadOutcomeDailyLogVocabulary.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomeDailyLogVocabulary.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null kind is an ArgumentException, so code catching only JsonException
            // does not catch this case.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeDailyLogVocabulary.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeDailyLogVocabulary.");

            // Slots are tried in the order denied, empty, error, ok. The first non-null one is
            // wrapped and returned, and any others filled through duplicate "kind" keys are
            // discarded.
            if (readDenied != null)
                return new ReadOutcomeDailyLogVocabulary(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeDailyLogVocabulary(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeDailyLogVocabulary(readFailed);

            if (readOkDailyLogVocabulary != null)
                return new ReadOutcomeDailyLogVocabulary(readOkDailyLogVocabulary);

            // A valid kind always started a variant deserialization, so this throws only when the
            // variant deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeDailyLogVocabulary
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeDailyLogVocabulary readOutcomeDailyLogVocabulary, JsonSerializerOptions jsonSerializerOptions)
        {
            // The variants are not nested under a property name. Their properties are written
            // straight into this one object.
            writer.WriteStartObject();

            if (readOutcomeDailyLogVocabulary.ReadOkDailyLogVocabulary != null)
            {
                // Finds the first converter in jsonSerializerOptions.Converters that can convert
                // the variant's runtime type. If none matches, First throws
                // InvalidOperationException, and the cast throws InvalidCastException if that
                // converter is not a ReadOkDailyLogVocabularyJsonConverter.
                ReadOkDailyLogVocabularyJsonConverter converter = (ReadOkDailyLogVocabularyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLogVocabulary.ReadOkDailyLogVocabulary.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLogVocabulary.ReadOkDailyLogVocabulary, jsonSerializerOptions);
            }
            if (readOutcomeDailyLogVocabulary.ReadEmpty != null)
            {
                ReadEmptyJsonConverter converter = (ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLogVocabulary.ReadEmpty.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLogVocabulary.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeDailyLogVocabulary.ReadFailed != null)
            {
                ReadFailedJsonConverter converter = (ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLogVocabulary.ReadFailed.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLogVocabulary.ReadFailed, jsonSerializerOptions);
            }
            // A normally built instance has one variant set, but the public setters allow more.
            // Each set variant then writes into the same object in the order ok, empty, error,
            // denied.
            if (readOutcomeDailyLogVocabulary.ReadDenied != null)
            {
                ReadDeniedJsonConverter converter = (ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLogVocabulary.ReadDenied.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLogVocabulary.ReadDenied, jsonSerializerOptions);
            }

            // This WriteProperties has an empty body, so only the variants' properties are written
            // before the object closes.
            WriteProperties(writer, readOutcomeDailyLogVocabulary, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ReadOutcomeDailyLogVocabulary
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeDailyLogVocabulary readOutcomeDailyLogVocabulary, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
#pragma warning restore 1591
