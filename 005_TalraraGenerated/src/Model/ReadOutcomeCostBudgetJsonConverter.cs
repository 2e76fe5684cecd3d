/*
 * Reads and writes ReadOutcomeCostBudget, whose internal constructors each set one of four variant
 * properties. Read looks ahead with a copy of the reader for the "kind" member and deserializes
 * the whole object as the variant named by "denied", "empty", "error" or "ok". It then walks the
 * real reader to the closing token while parsing the tag into KindEnum. Write merges the members
 * of every non-null variant into one object, using the variant converters registered in the
 * serializer options.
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
    /// A Json converter for type <see cref="ReadOutcomeCostBudget" />
    /// </summary>
    public class ReadOutcomeCostBudgetJsonConverter : JsonConverter<ReadOutcomeCostBudget>
    {
        /// <summary>
        /// JsonConstructorAttribute
        /// </summary>
        public ReadOutcomeCostBudgetJsonConverter()
        {
        }
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeCostBudget" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeCostBudget Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Members of the object have their names one level below this depth, and the closing
            // token returns to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other start token, such as a string or number, throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeCostBudget.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkCostBudget? readOkCostBudget = default;

            // Copying the struct reader lets this pass look ahead for "kind", which may follow
            // other members, without moving the caller's reader off the opening token.
            Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
            while (utf8JsonReader1.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader1.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader1.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader1.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader1.CurrentDepth)
                    break;

                // Only names one level down count; a "kind" inside a nested object or array is
                // passed over.
                if (utf8JsonReader1.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader1.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader1.GetString();
                    utf8JsonReader1.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // A non-string value such as true or 7 makes GetString throw
                        // InvalidOperationException. A JSON null gives null and matches no tag.
                        string? discriminator = utf8JsonReader1.GetString();
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Deserializing from a copy positioned at the opening token hands the
                            // variant the entire object, tag included, and leaves both readers in
                            // place. The lookahead keeps scanning, so a second "kind" can set a
                            // second variant.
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
                            Utf8JsonReader utf8JsonReaderReadOkCostBudget = utf8JsonReader;
                            readOkCostBudget = JsonSerializer.Deserialize<ReadOkCostBudget>(ref utf8JsonReaderReadOkCostBudget, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // This pass advances the caller's reader to the matching end token, where a converter
            // must leave it, and reads "kind" again for validation.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // The case-sensitive match on "kind" validates the value against KindEnum,
                    // which lists every kind.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // For {"kind": null} nothing is assigned, so the missing-property
                        // ArgumentException below fires instead of a JsonException. A value such
                        // as "pending" maps to null and throws JsonException.
                        if (kindRawValue != null)
                            kind = new Option<ReadOutcomeCostBudget.KindEnum?>(ReadOutcomeCostBudget.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                    }
                }
            }

            // This is also the result for any input starting with [, because an array's items
            // never produce a property name at currentDepth + 1.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeCostBudget.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostBudget.");

            // Precedence when repeated tags set several variants: denied, then empty, error, ok.
            // Example: {"kind":"denied"} sets only readDenied and returns here.
            if (readDenied != null)
                return new ReadOutcomeCostBudget(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCostBudget(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCostBudget(readFailed);

            if (readOkCostBudget != null)
                return new ReadOutcomeCostBudget(readOkCostBudget);

            // Every string KindEnumFromStringOrDefault accepts is also one of the four tags
            // matched in the lookahead, so reaching this throw needs that variant's
            // deserialization to have produced null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeCostBudget" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostBudget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeCostBudget readOutcomeCostBudget, JsonSerializerOptions jsonSerializerOptions)
        {
            // Variants are not nested: each non-null one writes its members straight into this
            // object, so an instance with none set serializes as {}.
            writer.WriteStartObject();

            // Needs a converter in jsonSerializerOptions.Converters that can convert the variant's
            // runtime type and is of the cast type. Otherwise First throws
            // InvalidOperationException or the cast throws InvalidCastException.
            if (readOutcomeCostBudget.ReadOkCostBudget != null)
                ((ReadOkCostBudgetJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostBudget.ReadOkCostBudget.GetType())))
                    .WriteProperties(writer, readOutcomeCostBudget.ReadOkCostBudget, jsonSerializerOptions);

            // These checks are independent, so a caller who sets several of the public variant
            // properties gets all their members in one object, in the order ok, empty, failed,
            // denied.
            if (readOutcomeCostBudget.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostBudget.ReadEmpty.GetType())))
                    .WriteProperties(writer, readOutcomeCostBudget.ReadEmpty, jsonSerializerOptions);

            if (readOutcomeCostBudget.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostBudget.ReadFailed.GetType())))
                    .WriteProperties(writer, readOutcomeCostBudget.ReadFailed, jsonSerializerOptions);

            if (readOutcomeCostBudget.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions
                    .Converters.First(c => c.CanConvert(readOutcomeCostBudget.ReadDenied.GetType())))
                    .WriteProperties(writer, readOutcomeCostBudget.ReadDenied, jsonSerializerOptions);



            // WriteProperties here has an empty body, so no member comes from the wrapper itself,
            // not even "kind".
            WriteProperties(writer, readOutcomeCostBudget, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeCostBudget" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostBudget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeCostBudget readOutcomeCostBudget, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
