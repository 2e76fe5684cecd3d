/*
 * Turns JSON into a ReadOutcomePriceSeed that holds one of four payloads, and writes it back as a
 * single flat object. Read scans the object twice. First a copied reader finds the top-level
 * "kind" string and deserializes the whole object again into the matching payload type. Then the
 * caller's reader walks to the closing token while checking that kind names a known value. Write
 * merges the set payload's properties into one object by calling the WriteProperties method of the
 * converter in the options that handles the payload's runtime type, so those converters must be
 * registered there.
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
    /// A Json converter for type <see cref="ReadOutcomePriceSeed" />
    /// </summary>
    public class ReadOutcomePriceSeedJsonConverter : JsonConverter<ReadOutcomePriceSeed>
    {
        /// <summary>
        /// The method is called to read and convert the JSON to some .NET object
        /// </summary>
        /// <param name = "utf8JsonReader"></param>
        /// <param name = "typeToConvert"></param>
        /// <param name = "jsonSerializerOptions"></param>
        /// <returns>A new <see cref="ReadOutcomePriceSeed"/></returns>
        public override ReadOutcomePriceSeed Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks which end token closes this value and which
            // property names are top-level ones, those at this depth plus one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string, number or null, is rejected before
            // anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // kind stays at its default until the second pass reads a known kind string, and the
            // checks after that pass test this state.
            Option<ReadOutcomePriceSeed.KindEnum?> kind = default;

            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            // A single kind key fills at most one of these, and the return order below decides
            // which one wins if several end up set.
            ReadOkPriceSeed readOkPriceSeed = default;

            // Utf8JsonReader is a struct, so this assignment gives an independent cursor. Scanning
            // ahead with it leaves the caller's reader on the start token, which the payload
            // deserialization below needs.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only properties directly in this object count, so a "kind" inside a nested
                // object sits deeper and is skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves onto the property value so GetString reads the value, not the name.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString throws InvalidOperationException when the value is not a
                            // JSON string or null. A JSON null gives null here, and no payload is
                            // built.
                            string? discriminator = (string?)utf8JsonReaderDiscriminator.GetString();

                            if (discriminator?.Equals("denied") ?? false)
                            {
                                // A fresh copy of the untouched outer reader lets the payload type
                                // parse the whole object from its start token, kind included. For
                                // {"kind":"denied",...} only this branch runs, and readDenied gets
                                // the parsed object.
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

                                // The "error" discriminator is stored as a ReadFailed.
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions);
                            }

                            if (discriminator?.Equals("ok") ?? false)
                            {
                                Utf8JsonReader utf8JsonReaderOkPriceSeed = utf8JsonReader;

                                readOkPriceSeed = JsonSerializer.Deserialize<ReadOkPriceSeed>(ref utf8JsonReaderOkPriceSeed, jsonSerializerOptions);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // This second pass moves the caller's own reader to the matching end token, because
            // System.Text.Json expects a converter to leave the reader on the last token of the
            // value it read.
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
                            // A JSON null skips the assignment, so kind stays unset and the
                            // required check below throws ArgumentException.
                            if (kindRawValue != null)
                            {
                                // Each kind maps to a value here. Any other string makes the
                                // reader throw JsonException.
                                ReadOutcomePriceSeed.KindEnum? kindValue = ReadOutcomePriceSeed.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomePriceSeed.KindEnum?>(kindValue);
                            }

                            break;
                        
                        default:
                            break;
                    }
                }
            }

            // Both passes are finished here, so an unknown kind string has already thrown
            // JsonException, and a missing kind key is reported at this point.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomePriceSeed.", nameof(kind));
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomePriceSeed.");

            // Payloads are checked in the order denied, empty, error, ok. With duplicate keys such
            // as "kind":"ok" followed by "kind":"denied", the first pass sets both readOkPriceSeed
            // and readDenied, and the denied payload is returned.
            if (readDenied != null)
                return new ReadOutcomePriceSeed(readDenied);

            if (readEmpty != null)
                return new ReadOutcomePriceSeed(readEmpty);

            if (readFailed != null)
                return new ReadOutcomePriceSeed(readFailed);

            if (readOkPriceSeed != null)
                return new ReadOutcomePriceSeed(readOkPriceSeed);

            // Reached only if every payload variable is still null after a valid kind, which
            // happens when the payload deserialization yielded null.
            throw new JsonException();
        }

        /// <summary>
        /// The method is called to read and convert the .NET object to JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePriceSeed"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>A JSON representation of the <see cref="ReadOutcomePriceSeed"/></returns>
        public override void Write(Utf8JsonWriter writer, ReadOutcomePriceSeed readOutcomePriceSeed, JsonSerializerOptions jsonSerializerOptions)
        {
            // All payload properties go into this one object rather than a nested one, which
            // matches the flat shape Read expects.
            writer.WriteStartObject();

            // First picks the earliest converter in the options that can handle the runtime type.
            // It throws InvalidOperationException if none can, and the cast throws
            // InvalidCastException if that converter is not a ReadOkPriceSeedJsonConverter.
            if (readOutcomePriceSeed.ReadOkPriceSeed != null)
                ((ReadOkPriceSeedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSeed.ReadOkPriceSeed.GetType()))).WriteProperties(writer, readOutcomePriceSeed.ReadOkPriceSeed, jsonSerializerOptions);
            
            if (readOutcomePriceSeed.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSeed.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomePriceSeed.ReadEmpty, jsonSerializerOptions);
            
            if (readOutcomePriceSeed.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSeed.ReadFailed.GetType()))).WriteProperties(writer, readOutcomePriceSeed.ReadFailed, jsonSerializerOptions);
            
            // Each non-null payload is written in turn. An object whose public setters filled two
            // payloads produces both sets of properties side by side, and one with no payload
            // produces {}.
            if (readOutcomePriceSeed.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomePriceSeed.ReadDenied.GetType()))).WriteProperties(writer, readOutcomePriceSeed.ReadDenied, jsonSerializerOptions);
            

            WriteProperties(writer, readOutcomePriceSeed, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write discriminator and required properties to the JSON object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePriceSeed"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomePriceSeed readOutcomePriceSeed, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
