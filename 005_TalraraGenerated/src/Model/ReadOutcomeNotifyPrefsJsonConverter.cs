/*
 * Converts ReadOutcomeNotifyPrefs to and from JSON in the same two passes as the device-list and
 * event-page converters. A copied reader finds the top-level kind string and deserializes the
 * entire object as ReadDenied, ReadEmpty, ReadFailed or ReadOkNotifyPrefs. The real reader is then
 * walked to the end token while kind is parsed and checked, and the first non-null variant in the
 * order denied, empty, failed, ok is wrapped through the model's internal constructors. Writing
 * opens a single object and lets the registered converter of each non-null variant add its
 * properties to it.
 */
using Microsoft.Extensions.Primitives;
using Talrara.Generated.Client;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeNotifyPrefs" />
    /// </summary>
    public class ReadOutcomeNotifyPrefsJsonConverter : JsonConverter<ReadOutcomeNotifyPrefs>
    {

        /// <summary>
        /// Returns a <see cref="ReadOutcomeNotifyPrefs" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeNotifyPrefs Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            Option<ReadOutcomeNotifyPrefs.KindEnum?> kind = default;
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkNotifyPrefs readOkNotifyPrefs = default;

            // The copy has its own position because Utf8JsonReader is a struct, so the scan below
            // leaves the caller's reader on the start token for later use.
            Utf8JsonReader utf8JsonReaderOrigin = utf8JsonReader;
            // Try to fetch a discriminator value without changing current Utf8JsonReader
            while (utf8JsonReaderOrigin.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                // Only names exactly one level inside the start token are examined; nested names
                // and array elements are skipped. For that reason a top-level array never supplies
                // kind.
                if (utf8JsonReaderOrigin.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrigin.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReaderOrigin.GetString();
                    utf8JsonReaderOrigin.Read();

                    if (jsonPropertyName?.Equals("kind") == true)
                    {
                        string? discriminator = utf8JsonReaderOrigin.GetString();

                        // Each branch deserializes from a fresh copy of the unmoved reader, so the
                        // variant type receives the full object including kind. A null or unknown
                        // discriminator matches no branch.
                        if (discriminator?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = (ReadDenied)JsonSerializer.Deserialize(ref utf8JsonReaderReadDenied, typeof(ReadDenied), jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = (ReadEmpty)JsonSerializer.Deserialize(ref utf8JsonReaderReadEmpty, typeof(ReadEmpty), jsonSerializerOptions)!;
                        }

                        // The string "error" selects ReadFailed.
                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = (ReadFailed)JsonSerializer.Deserialize(ref utf8JsonReaderReadFailed, typeof(ReadFailed), jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkNotifyPrefs = utf8JsonReader;
                            readOkNotifyPrefs = (ReadOkNotifyPrefs)JsonSerializer.Deserialize(ref utf8JsonReaderReadOkNotifyPrefs, typeof(ReadOkNotifyPrefs), jsonSerializerOptions)!;
                        }

                    }
                }
            }

            // This pass moves the real reader to the matching end token, where a System.Text.Json
            // converter must leave it. Only kind is interpreted along the way.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (jsonPropertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A null value leaves kind unset, and a string outside "denied", "ok",
                            // "empty" and "error", compared case-sensitively, throws JsonException
                            // here.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeNotifyPrefs.KindEnum?>(ReadOutcomeNotifyPrefs.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // For example, an object such as {"mode":"x"} without kind ends here with
            // ArgumentException instead of JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeNotifyPrefs.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeNotifyPrefs.");

            // Duplicate kind properties can fill several locals, and this order then decides the
            // result. For {"kind":"denied"} the first test wraps readDenied.
            if(readDenied != null)
                return new ReadOutcomeNotifyPrefs(readDenied);

            if(readEmpty != null)
                return new ReadOutcomeNotifyPrefs(readEmpty);

            if(readFailed != null)
                return new ReadOutcomeNotifyPrefs(readFailed);

            if(readOkNotifyPrefs != null)
                return new ReadOutcomeNotifyPrefs(readOkNotifyPrefs);

            // Reached when kind was valid but no variant local holds a value.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="ReadOutcomeNotifyPrefs" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeNotifyPrefs"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeNotifyPrefs readOutcomeNotifyPrefs, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Enumerable.First throws InvalidOperationException if no registered converter accepts
            // the variant's type, and the cast throws InvalidCastException if the first match is
            // another converter class.
            if(readOutcomeNotifyPrefs.ReadOkNotifyPrefs != null)
            {
                ((ReadOkNotifyPrefsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyPrefs.ReadOkNotifyPrefs.GetType()))).WriteProperties(writer, readOutcomeNotifyPrefs.ReadOkNotifyPrefs, jsonSerializerOptions);
            }
            // The checks are independent, so every set variant writes into the same object in the
            // order ok, empty, failed, denied. If none is set, the output is {}.
            if(readOutcomeNotifyPrefs.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyPrefs.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeNotifyPrefs.ReadEmpty, jsonSerializerOptions);
            }
            if(readOutcomeNotifyPrefs.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyPrefs.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeNotifyPrefs.ReadFailed, jsonSerializerOptions);
            }
            if(readOutcomeNotifyPrefs.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyPrefs.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeNotifyPrefs.ReadDenied, jsonSerializerOptions);
            }

            // This WriteProperties is empty, so this converter writes no property of its own
            // between the braces.
            WriteProperties(writer, readOutcomeNotifyPrefs, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the <see cref="ReadOutcomeNotifyPrefs" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeNotifyPrefs"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeNotifyPrefs readOutcomeNotifyPrefs, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
