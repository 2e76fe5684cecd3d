/*
 * Reads and writes ReadOutcomeBuildingFloorList as one flat JSON object whose top-level "kind"
 * string selects which of four payload types it carries. Read makes two passes over the same
 * object. First a copied reader finds "kind" and deserializes the whole object again as the
 * matching payload. Then the real reader walks to the closing token while validating "kind"
 * through KindEnumFromStringOrDefault. Write reverses this: each set payload's own converter,
 * looked up in the serializer options, writes its properties into a single shared object.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeBuildingFloorList" />
    /// </summary>
    public class ReadOutcomeBuildingFloorListJsonConverter : JsonConverter<ReadOutcomeBuildingFloorList>
    {
        /// <summary>
        /// The method called to deserialize to a value of type <see cref="ReadOutcomeBuildingFloorList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <returns><see cref="ReadOutcomeBuildingFloorList"/></returns>
        public override ReadOutcomeBuildingFloorList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every depth test below compares against this value, so only properties directly on
            // this object count and the loops stop at its own closing token. Example: for
            // {"a":{"kind":"ok"}} read at depth 0, the inner "kind" is a PropertyName at depth 2,
            // fails the depth-1 test and is ignored.
            int initialDepth = utf8JsonReader.CurrentDepth;
            // An array start passes this check, but an array has no property names at the next
            // depth. Array input therefore ends at the missing-kind ArgumentException below,
            // unless the JSON itself fails to read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject
                && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            Option<ReadOutcomeBuildingFloorList.KindEnum?> kind = default;

            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkBuildingFloorList? readOkBuildingFloorList = default;

            // Utf8JsonReader is a struct, so this assignment copies the position. Scanning ahead
            // with the copy leaves the real reader on the start token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && initialDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    || (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && initialDepth == utf8JsonReaderDiscriminator.CurrentDepth))
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName
                    && initialDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A JSON null value gives null here and matches none of the four strings.
                        // A number or object value makes GetString throw
                        // InvalidOperationException.
                        string? kindRawValue = utf8JsonReaderDiscriminator.GetString();
                        if (kindRawValue?.Equals("denied") ?? false)
                        {
                            // A fresh copy of the still-unmoved real reader, so the payload
                            // deserializer sees the whole object, including "kind" itself. If
                            // "kind" occurs more than once, each matching occurrence deserializes
                            // again.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkBuildingFloorList = utf8JsonReader;
                            readOkBuildingFloorList = JsonSerializer.Deserialize<ReadOkBuildingFloorList>(ref utf8JsonReaderReadOkBuildingFloorList, jsonSerializerOptions);
                        }
                    }
                }
            }

            // A JsonConverter's Read must leave the reader on the value's last token, so this pass
            // advances the real reader to the closing token. It also validates "kind"
            // independently of the first pass.
            while (utf8JsonReader.Read())
            {
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && initialDepth == utf8JsonReader.CurrentDepth)
                    || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && initialDepth == utf8JsonReader.CurrentDepth))
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName
                    && initialDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A null kind is skipped and leaves kind unset, so it surfaces as the
                        // ArgumentException below rather than a JsonException.
                        if (kindRawValue is not null)
                        {
                            // Matching is exact, so "Ok" or "missing" give null here and fail with
                            // JsonException.
                            ReadOutcomeBuildingFloorList.KindEnum? kindRawValueParsed = ReadOutcomeBuildingFloorList.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindRawValueParsed == null)
                                throw new JsonException();

                            kind = new Option<ReadOutcomeBuildingFloorList.KindEnum?>(kindRawValueParsed);
                        }
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeBuildingFloorList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeBuildingFloorList.");

            // If duplicate "kind" properties built several payloads, the order of these checks
            // decides which one is returned: denied, empty, error, ok. Example:
            // {"kind":"ok","kind":"denied"} fills readOkBuildingFloorList and readDenied and
            // returns the denied form.
            if (readDenied != null) 
                return new ReadOutcomeBuildingFloorList(readDenied);
            if (readEmpty != null) 
                return new ReadOutcomeBuildingFloorList(readEmpty);
            if (readFailed != null) 
                return new ReadOutcomeBuildingFloorList(readFailed);
            if (readOkBuildingFloorList != null) 
                return new ReadOutcomeBuildingFloorList(readOkBuildingFloorList);
            // Reached only when kind was valid but every payload deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// The method called to serialize a <see cref="ReadOutcomeBuildingFloorList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeBuildingFloorList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeBuildingFloorList readOutcomeBuildingFloorList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            if (readOutcomeBuildingFloorList.ReadOkBuildingFloorList != null)
            {
                // Uses the first registered converter whose CanConvert accepts the payload's
                // runtime type. First throws InvalidOperationException if none accepts it, and the
                // cast throws InvalidCastException if an earlier converter of another type does.
                JsonConverter converter = jsonSerializerOptions.Converters.Cast<JsonConverter>().First(c => c.CanConvert(readOutcomeBuildingFloorList.ReadOkBuildingFloorList.GetType()));
                ((ReadOkBuildingFloorListJsonConverter)converter).WriteProperties(writer, readOutcomeBuildingFloorList.ReadOkBuildingFloorList, jsonSerializerOptions);
            }
            // Each set payload is written in turn into the same object, in the order ok, empty,
            // failed, denied. The constructors set one payload, but all four properties have
            // public setters.
            if (readOutcomeBuildingFloorList.ReadEmpty != null)
            {
                JsonConverter converter = jsonSerializerOptions.Converters.Cast<JsonConverter>().First(c => c.CanConvert(readOutcomeBuildingFloorList.ReadEmpty.GetType()));
                ((ReadEmptyJsonConverter)converter).WriteProperties(writer, readOutcomeBuildingFloorList.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeBuildingFloorList.ReadFailed != null)
            {
                JsonConverter converter = jsonSerializerOptions.Converters.Cast<JsonConverter>().First(c => c.CanConvert(readOutcomeBuildingFloorList.ReadFailed.GetType()));
                ((ReadFailedJsonConverter)converter).WriteProperties(writer, readOutcomeBuildingFloorList.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeBuildingFloorList.ReadDenied != null)
            {
                JsonConverter converter = jsonSerializerOptions.Converters.Cast<JsonConverter>().First(c => c.CanConvert(readOutcomeBuildingFloorList.ReadDenied.GetType()));
                ((ReadDeniedJsonConverter)converter).WriteProperties(writer, readOutcomeBuildingFloorList.ReadDenied, jsonSerializerOptions);
            }

            // This converter's WriteProperties has an empty body, so the output holds only what
            // the payload converters wrote. Nothing here writes "kind" itself.
            WriteProperties(writer, readOutcomeBuildingFloorList, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeBuildingFloorList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeBuildingFloorList readOutcomeBuildingFloorList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
