/*
 * Reads and writes ReadOutcomeVariationList as JSON, using the string property "kind" to decide
 * which of four wrapped types to fill. Read scans the object twice. A copy of the reader finds
 * "kind" and deserializes the entire object as the matching type, and then the reader passed in is
 * advanced through the same object to validate "kind" and to end on its closing token. Write
 * produces one object whose content is written by the registered converter of each non-null
 * wrapped value, so those converters must be in the serializer options.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeVariationList" />
    /// </summary>
    public class ReadOutcomeVariationListJsonConverter : JsonConverter<ReadOutcomeVariationList>
    {
        /// <summary>
        /// Returns a ReadOutcomeVariationList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeVariationList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used both to find this object's own end token and to
            // pick out its direct property names, which sit at this depth plus one (top-level
            // object at 0, its names at 1).
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; anything else throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            Option<ReadOutcomeVariationList.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkVariationList? readOkVariationList = null;


            // Copying the struct reader lets this loop look ahead without moving the reader the
            // caller passed by ref.
            var utf8JsonReaderOrig = utf8JsonReader;
            while (utf8JsonReaderOrig.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrig.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrig.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrig.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrig.CurrentDepth)
                    break;

                // Property names of nested objects are deeper than depth + 1, so only this
                // object's own "kind" is seen.
                if (utf8JsonReaderOrig.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrig.CurrentDepth - 1)
                {
                    string? discriminatorPropertyName = utf8JsonReaderOrig.GetString();
                    // Moves onto the property's value; GetString below throws
                    // InvalidOperationException for a number, boolean, object or array.
                    utf8JsonReaderOrig.Read();

                    // Matching is ordinal and case-sensitive, so "Kind" is ignored.
                    if (discriminatorPropertyName?.Equals("kind") ?? false)
                    {
                        string? type = utf8JsonReaderOrig.GetString();

                        // A value outside "denied", "empty", "error" and "ok" leaves all four
                        // variables null; the second pass then rejects it with JsonException.
                        if (type?.Equals("denied") ?? false)
                        {
                            // Another copy taken from the caller's reader, still at the opening
                            // token, so the selected type is deserialized from the complete object
                            // including "kind".
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }
                        if (type?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }
                        if (type?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }
                        if (type?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkVariationList = utf8JsonReader;
                            readOkVariationList = JsonSerializer.Deserialize<ReadOkVariationList>(ref utf8JsonReaderReadOkVariationList, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Now the caller's reader is advanced. Ending on the matching end token is what
            // System.Text.Json expects of a converter's Read, and this pass also parses "kind".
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

                    // If "kind" is JSON null, GetString returns null, kind is never set and the
                    // required check below fails.
                    if (propertyName == "kind")
                    {string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            // Returns null rather than throwing for unknown text, so the failure
                            // is reported as JsonException.
                            ReadOutcomeVariationList.KindEnum? kindTmpValue = ReadOutcomeVariationList.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindTmpValue == null)
                                throw new JsonException();

                            // A repeated "kind" overwrites this value, so the last one wins here,
                            // while the first pass may have deserialized once per occurrence.
                            kind = new Option<ReadOutcomeVariationList.KindEnum?>(kindTmpValue);
                        }
                    }

                }
            }

            // A missing "kind" throws ArgumentException here, as does every array input, since an
            // array has no property names.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeVariationList.", nameof(kind));


            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeVariationList.");

            // Order is denied, empty, error, ok; when more than one variable is filled, the first
            // non-null in this order is returned and the others are dropped. Each constructor sets
            // only its own property.
            if (readDenied != null)
                return new ReadOutcomeVariationList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeVariationList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeVariationList(readFailed);

            if (readOkVariationList != null)
                return new ReadOutcomeVariationList(readOkVariationList);

            // Reached only when all four deserializations produced null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeVariationList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeVariationList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeVariationList readOutcomeVariationList, JsonSerializerOptions jsonSerializerOptions)
        {
            // The wrapped value is written flat inside this single object, matching the flat
            // object Read hands to JsonSerializer.
            writer.WriteStartObject();

            // The converter is chosen as the first in the options whose CanConvert accepts the
            // runtime type and then cast. First throws InvalidOperationException if none accepts
            // it, and the cast throws InvalidCastException if a converter of another class is
            // found first.
            if(readOutcomeVariationList.ReadOkVariationList != null)
            {
                ((ReadOkVariationListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationList.ReadOkVariationList.GetType()))).WriteProperties(writer, readOutcomeVariationList.ReadOkVariationList, jsonSerializerOptions);
            }
            if(readOutcomeVariationList.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeVariationList.ReadEmpty, jsonSerializerOptions);
            }
            if(readOutcomeVariationList.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeVariationList.ReadFailed, jsonSerializerOptions);
            }
            if(readOutcomeVariationList.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeVariationList.ReadDenied, jsonSerializerOptions);
            }
            // This call writes nothing, since WriteProperties below is empty; an instance with all
            // four properties null is written as an empty object.
            WriteProperties(writer, readOutcomeVariationList, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeVariationList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeVariationList readOutcomeVariationList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
