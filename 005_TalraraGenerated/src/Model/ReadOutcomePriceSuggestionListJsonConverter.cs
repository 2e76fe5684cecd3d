/*
 * Reads and writes ReadOutcomePriceSuggestionList as a flat JSON object whose top-level "kind"
 * string selects one of four payloads: denied, empty, error (stored as ReadFailed) or ok. Read
 * first looks ahead with a copy of the reader to find kind and parse the entire object into the
 * chosen payload type. It then advances the real reader to the end of the object while validating
 * kind against the enum. Write opens one object and lets the payload's own converter, looked up in
 * the serializer options by the payload's runtime type, write its properties into it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomePriceSuggestionList" />
    /// </summary>
    public class ReadOutcomePriceSuggestionListJsonConverter : JsonConverter<ReadOutcomePriceSuggestionList>
    {
        /// <summary>
        /// The method is called to read and convert the JSON to some .NET object
        /// </summary>
        /// <param name = "utf8JsonReader"></param>
        /// <param name = "typeToConvert"></param>
        /// <param name = "jsonSerializerOptions"></param>
        /// <returns>A new <see cref="ReadOutcomePriceSuggestionList"/></returns>
        public override ReadOutcomePriceSuggestionList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved before any read. End tokens at this depth close the value, and property names
            // one level deeper belong to it directly.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start the value, and a scalar or null token throws
            // JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so each loop knows whether an EndObject or an EndArray closes the value. For an
            // array start, the property names of the objects inside sit two levels deeper, so kind
            // is never found and Read ends at the required check.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // Assigned only in the second pass, after the raw string maps to an enum value.
            Option<ReadOutcomePriceSuggestionList.KindEnum?> kind = default;

            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkPriceSuggestionList readOkPriceSuggestionList = default;

            // Copying the struct reader gives a look-ahead cursor, while the caller's reader stays
            // on the start token so the payload parse and the second pass can both begin there.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Nested properties fail this depth test, so a kind key inside a child object
                // never selects the payload.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps from the property name to its value before the switch reads it.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // A non-string value such as a number makes GetString throw
                            // InvalidOperationException. A JSON null leaves discriminator null, so
                            // none of the branches run.
                            string? discriminator = (string?)utf8JsonReaderDiscriminator.GetString();

                            if (discriminator?.Equals("denied") ?? false)
                            {
                                // Each branch copies the outer reader afresh, so the payload type
                                // reads the complete object from its start token. For example,
                                // {"kind":"empty"} fills only readEmpty.
                                Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;

                                readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                            }

                            if (discriminator?.Equals("empty") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderEmpty = utf8JsonReader;

                                readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderEmpty, jsonSerializerOptions);
                            }

                            if (discriminator?.Equals("error") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderFailed = utf8JsonReader;

                                // The "error" value produces a ReadFailed payload.
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions);
                            }

                            if (discriminator?.Equals("ok") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderOkPriceSuggestionList = utf8JsonReader;

                                readOkPriceSuggestionList = JsonSerializer.Deserialize<ReadOkPriceSuggestionList>(ref utf8JsonReaderOkPriceSuggestionList, jsonSerializerOptions);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // Consumes the object with the caller's reader so that on return it rests on the
            // closing token, as System.Text.Json requires of a converter's Read.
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
                                // Each kind yields a value. Other strings cause JsonException.
                                ReadOutcomePriceSuggestionList.KindEnum? kindValue = ReadOutcomePriceSuggestionList.KindEnumFromStringOrDefault(kindRawValue);
                                // An unrecognised string such as "pending" makes
                                // KindEnumFromStringOrDefault return null, and the read fails
                                // here.
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomePriceSuggestionList.KindEnum?>(kindValue);
                            }

                            break;
                        
                        default:
                            break;
                    }
                }
            }

            // A missing kind key, or one whose value is JSON null, leaves kind unset and ends here
            // with ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomePriceSuggestionList.", nameof(kind));
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomePriceSuggestionList.");

            // The first non-null payload wins, tested in the order denied, empty, error, ok. If
            // kind appears twice, say "ok" and then "empty", the first pass fills both
            // readOkPriceSuggestionList and readEmpty, and readEmpty is returned.
            if (readDenied != null)
                return new ReadOutcomePriceSuggestionList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomePriceSuggestionList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomePriceSuggestionList(readFailed);

            if (readOkPriceSuggestionList != null)
                return new ReadOutcomePriceSuggestionList(readOkPriceSuggestionList);

            // Only reached when kind was valid yet the chosen payload came back null from
            // JsonSerializer.Deserialize.
            throw new JsonException();
        }

        /// <summary>
        /// The method is called to read and convert the .NET object to JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePriceSuggestionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>A JSON representation of the <see cref="ReadOutcomePriceSuggestionList"/></returns>
        public override void Write(Utf8JsonWriter writer, ReadOutcomePriceSuggestionList readOutcomePriceSuggestionList, JsonSerializerOptions jsonSerializerOptions)
        {
            // One object wraps whatever the payload converters write, giving the flat shape that
            // Read parses back.
            writer.WriteStartObject();

            // The converter is found by the payload's runtime type. If no registered converter
            // accepts it, First throws InvalidOperationException, and if the first match is
            // another converter type the cast throws InvalidCastException.
            if (readOutcomePriceSuggestionList.ReadOkPriceSuggestionList != null)
                ((ReadOkPriceSuggestionListJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSuggestionList.ReadOkPriceSuggestionList.GetType()))).WriteProperties(writer, readOutcomePriceSuggestionList.ReadOkPriceSuggestionList, jsonSerializerOptions);
            
            if (readOutcomePriceSuggestionList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSuggestionList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomePriceSuggestionList.ReadEmpty, jsonSerializerOptions);
            
            if (readOutcomePriceSuggestionList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSuggestionList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomePriceSuggestionList.ReadFailed, jsonSerializerOptions);
            
            // Every non-null payload is written, so two set payloads share the one object, and
            // with none set the object stays {}.
            if (readOutcomePriceSuggestionList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSuggestionList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomePriceSuggestionList.ReadDenied, jsonSerializerOptions);
            

            WriteProperties(writer, readOutcomePriceSuggestionList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write discriminator and required properties to the JSON object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePriceSuggestionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomePriceSuggestionList readOutcomePriceSuggestionList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
