/*
 * Serializes and deserializes ReadOutcomeCostCategoryList, a holder for one of four read results
 * selected by a "kind" tag. Read makes two passes over the object. The first is a lookahead on a
 * copied reader that finds the tag and parses the full object as the matching variant. The second
 * runs on the real reader, ends on the closing token and turns the tag into KindEnum. Write emits
 * a single object holding the members of each non-null variant, produced by that variant's
 * converter taken from the serializer options.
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
    /// A Json converter for type <see cref="ReadOutcomeCostCategoryList" />
    /// </summary>
    public class ReadOutcomeCostCategoryListJsonConverter : JsonConverter<ReadOutcomeCostCategoryList>
    {
        /// <summary>
        /// JsonConstructorAttribute
        /// </summary>
        public ReadOutcomeCostCategoryListJsonConverter()
        {
        }
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeCostCategoryList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeCostCategoryList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so the loops can spot the closing token at this same depth and treat only
            // names at currentDepth + 1 as members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Values that do not open an object or array, for example a string or a number, throw
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeCostCategoryList.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkCostCategoryList? readOkCostCategoryList = default;

            // Assigning the reader copies its state, since it is a struct. The copy can run ahead
            // through all members to find "kind" while utf8JsonReader keeps its place on the
            // opening token.
            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
            while (utf8JsonReader1.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader1.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader1.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader1.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader1.CurrentDepth)
                    break;

                // The depth test keeps properties of nested values out, so only a top-level "kind"
                // chooses the variant.
                if (utf8JsonReader1.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader1.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader1.GetString();
                    utf8JsonReader1.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // GetString throws InvalidOperationException if the value is not a string
                        // or null, for example {"kind": {}}. A null matches none of the tags, and
                        // comparisons are case-sensitive, so "Ok" matches nothing.
                        string? discriminator = utf8JsonReader1.GetString();
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // A separate copy, still on the opening token, gives the variant the
                            // full object, tag included, without moving the lookahead or the real
                            // reader. Because the lookahead continues, a repeated "kind" may fill
                            // another variant.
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
                            Utf8JsonReader utf8JsonReaderReadOkCostCategoryList = utf8JsonReader;
                            readOkCostCategoryList = JsonSerializer.Deserialize<ReadOkCostCategoryList>(ref utf8JsonReaderReadOkCostCategoryList, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // The variant parses ran on copies, so the real reader still sits on the opening
            // token. This loop carries it to the matching closing token, the position a converter
            // must leave it in.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // "kind" is checked against KindEnum. Only the four variant tags map; any
                    // other string throws JsonException.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // When "kind" is null nothing is assigned, and the missing-property check
                        // below reports it.
                        if (kindRawValue != null)
                            kind = new Option<ReadOutcomeCostCategoryList.KindEnum?>(ReadOutcomeCostCategoryList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            // An input opened with [ always ends here: array items never give property names at
            // currentDepth + 1, so kind stays unset.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeCostCategoryList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostCategoryList.");

            // Order of preference when several variants were filled: denied, empty, error, ok.
            // Tracing {"kind":"error"}: the lookahead fills readFailed, kind becomes Error, and
            // the third check returns.
            if (readDenied != null)
                return new ReadOutcomeCostCategoryList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCostCategoryList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCostCategoryList(readFailed);

            if (readOkCostCategoryList != null)
                return new ReadOutcomeCostCategoryList(readOkCostCategoryList);

            // The tags accepted by KindEnumFromStringOrDefault are the same four the lookahead
            // matches, so getting here requires the chosen variant's deserialization to have
            // returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeCostCategoryList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostCategoryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeCostCategoryList readOutcomeCostCategoryList, JsonSerializerOptions jsonSerializerOptions)
        {
            // There is no nested object per variant. Every non-null variant adds its members to
            // this one object, in the order ok, empty, failed, denied, and none set yields {}.
            writer.WriteStartObject();

            // Takes the first converter in jsonSerializerOptions.Converters whose CanConvert
            // accepts the variant's runtime type. If none is found, First throws
            // InvalidOperationException; if the match is another class, the cast throws
            // InvalidCastException.
            if (readOutcomeCostCategoryList.ReadOkCostCategoryList != null)
                ((ReadOkCostCategoryListJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostCategoryList.ReadOkCostCategoryList.GetType())))
                    .WriteProperties(writer, readOutcomeCostCategoryList.ReadOkCostCategoryList, jsonSerializerOptions);

            if (readOutcomeCostCategoryList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostCategoryList.ReadEmpty.GetType())))
                    .WriteProperties(writer, readOutcomeCostCategoryList.ReadEmpty, jsonSerializerOptions);

            if (readOutcomeCostCategoryList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostCategoryList.ReadFailed.GetType())))
                    .WriteProperties(writer, readOutcomeCostCategoryList.ReadFailed, jsonSerializerOptions);

            if (readOutcomeCostCategoryList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostCategoryList.ReadDenied.GetType())))
                    .WriteProperties(writer, readOutcomeCostCategoryList.ReadDenied, jsonSerializerOptions);



            // WriteProperties of this converter has no statements, so the wrapper adds nothing,
            // "kind" included, beyond the variant converters' output.
            WriteProperties(writer, readOutcomeCostCategoryList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeCostCategoryList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostCategoryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeCostCategoryList readOutcomeCostCategoryList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
