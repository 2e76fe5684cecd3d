/*
 * Converts ReadOutcomeConsumptionRates, which wraps one of four read results, to and from JSON.
 * Read first scans a copy of the reader for the "kind" tag and deserializes the whole object, from
 * its opening token, as the variant that tag names. A second pass then moves the real reader to
 * the closing token and parses the tag into KindEnum. Write flattens every set variant into one
 * object, using the WriteProperties of that variant's converter, which it finds in the serializer
 * options.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeConsumptionRates" />
    /// </summary>
    public class ReadOutcomeConsumptionRatesJsonConverter : JsonConverter<ReadOutcomeConsumptionRates>
    {
        /// <summary>
        /// JsonConstructorAttribute
        /// </summary>
        public ReadOutcomeConsumptionRatesJsonConverter()
        {
        }
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeConsumptionRates" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeConsumptionRates Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: direct members have their names at currentDepth + 1, and
            // the matching closing token comes back to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar such as 5 or "ok" throws here; only an object or array may start the value.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeConsumptionRates.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkConsumptionRates? readOkConsumptionRates = default;

            // Utf8JsonReader is a struct, so this assignment copies its position. Scanning the
            // copy finds "kind" wherever it appears among the members, while the real reader stays
            // on the opening token.
            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
            while (utf8JsonReader1.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader1.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader1.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader1.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader1.CurrentDepth)
                    break;

                // Names inside nested values sit deeper than currentDepth + 1, so a nested "kind"
                // is ignored.
                if (utf8JsonReader1.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader1.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader1.GetString();
                    utf8JsonReader1.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // GetString gives null for a JSON null and throws
                        // InvalidOperationException for a number, boolean, object or array, so
                        // {"kind": 3} fails here. The matches below are ordinal and
                        // case-sensitive.
                        string? discriminator = utf8JsonReader1.GetString();
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Each variant parse starts from a fresh copy of the reader at the
                            // opening token, so it reads the complete object, "kind" included, and
                            // moves neither the scan nor the real reader. The scan continues
                            // afterwards, so a repeated "kind" can fill a second variant.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkConsumptionRates = utf8JsonReader;
                            readOkConsumptionRates = JsonSerializer.Deserialize<ReadOkConsumptionRates>(ref utf8JsonReaderReadOkConsumptionRates, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // The real reader must finish on the matching closing token for the serializer to
            // resume correctly. The variant parses above used copies and left it at the start.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // The "kind" string is checked against KindEnum. Only the four variant tags
                    // pass this step.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves kind unset, so {"kind": null} ends in the
                        // ArgumentException below, not a JsonException.
                        if (kindRawValue != null)
                            kind = new Option<ReadOutcomeConsumptionRates.KindEnum?>(ReadOutcomeConsumptionRates.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            // Thrown when no direct "kind" member exists. Input starting with [ always ends here,
            // since the items of an array never yield a property name at currentDepth + 1.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeConsumptionRates.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeConsumptionRates.");

            // If repeated tags filled several variants, the first set in this order wins: denied,
            // empty, error, ok. Example: {"kind":"empty"} sets only readEmpty and returns at the
            // second check.
            if (readDenied != null)
                return new ReadOutcomeConsumptionRates(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeConsumptionRates(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeConsumptionRates(readFailed);

            if (readOkConsumptionRates != null)
                return new ReadOutcomeConsumptionRates(readOkConsumptionRates);

            // Reached when "kind" parsed into the enum yet none of the four variant fields holds a
            // value.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeConsumptionRates" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeConsumptionRates"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeConsumptionRates readOutcomeConsumptionRates, JsonSerializerOptions jsonSerializerOptions)
        {
            // The output is one flat object with no nesting, and {} when no variant is set. The
            // checks below are independent, so each non-null variant writes into it, in the order
            // ok, empty, failed, denied.
            writer.WriteStartObject();

            // The converter used is the first in jsonSerializerOptions.Converters whose CanConvert
            // accepts the variant's runtime type. First throws InvalidOperationException when none
            // does, and the cast throws InvalidCastException when that first match has another
            // type.
            if (readOutcomeConsumptionRates.ReadOkConsumptionRates != null)
                ((ReadOkConsumptionRatesJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeConsumptionRates.ReadOkConsumptionRates.GetType())))
                    .WriteProperties(writer, readOutcomeConsumptionRates.ReadOkConsumptionRates, jsonSerializerOptions);

            if (readOutcomeConsumptionRates.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeConsumptionRates.ReadEmpty.GetType())))
                    .WriteProperties(writer, readOutcomeConsumptionRates.ReadEmpty, jsonSerializerOptions);

            if (readOutcomeConsumptionRates.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeConsumptionRates.ReadFailed.GetType())))
                    .WriteProperties(writer, readOutcomeConsumptionRates.ReadFailed, jsonSerializerOptions);

            if (readOutcomeConsumptionRates.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeConsumptionRates.ReadDenied.GetType())))
                    .WriteProperties(writer, readOutcomeConsumptionRates.ReadDenied, jsonSerializerOptions);



            // This class's WriteProperties has an empty body, so the wrapper itself adds no
            // member, "kind" included, beyond what the variant converters write.
            WriteProperties(writer, readOutcomeConsumptionRates, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeConsumptionRates" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeConsumptionRates"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeConsumptionRates readOutcomeConsumptionRates, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
