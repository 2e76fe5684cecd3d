/*
 * Converts between JSON and a ReadOutcomePortfolio that wraps one of four result variants,
 * selected by a string "kind" member on a single flat object. Read makes two passes over the same
 * object. First, a copied reader scans ahead for "kind" and, when it names a variant, deserializes
 * the whole object from its start as that variant type. Then the caller's reader walks to the
 * matching closing token, decoding "kind" into the enum and leaving the reader where the
 * serializer expects it. Write opens one object and has the registered converter of each set
 * variant write its members into it.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomePortfolio" />
    /// </summary>
    public class ReadOutcomePortfolioJsonConverter : JsonConverter<ReadOutcomePortfolio>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomePortfolio" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomePortfolio Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: this object's direct members have their names one level
            // deeper, and the matching closer sits at this same depth, so both loops stop at the
            // right brace rather than one belonging to a nested value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array may start the value; anything else fails at once. An array
            // passes this check but has no property names at depth plus one, so "kind" is never
            // found and the required check below throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset when "kind" is missing or its value is JSON null, because GetString then
            // returns null and no assignment happens.
            Option<ReadOutcomePortfolio.KindEnum?> kind = default;
            // These are filled only by the lookahead pass; the return order further down decides
            // which one wins if more than one is filled.
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkPortfolio? readOkPortfolio = null;

            // Utf8JsonReader is a struct, so this copies its state; advancing the copy leaves the
            // caller's reader on the opening token.
            Utf8JsonReader utf8JsonReaderLookahead = utf8JsonReader;

            while (utf8JsonReaderLookahead.Read())
            {
                // Ends the scan at the closer matching the start token; closers of nested values
                // have a greater depth and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderLookahead.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderLookahead.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderLookahead.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderLookahead.CurrentDepth)
                    break;

                // Only direct members count: with the outcome at the document root (depth 0),
                // "kind" matches at depth 1, while a "kind" inside a nested object at depth 2 is
                // ignored.
                if (utf8JsonReaderLookahead.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderLookahead.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderLookahead.GetString();
                    // Moves from the member name onto its value, so the next GetString reads the
                    // discriminator.
                    utf8JsonReaderLookahead.Read();

                    // The comparison is ordinal and case-sensitive, so a member named "Kind" is
                    // treated as an ordinary member.
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A number, boolean, object or array value here makes GetString throw
                        // InvalidOperationException.
                        string? discriminator = utf8JsonReaderLookahead.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // A fresh copy of the original reader still sits on the opening token,
                            // so the variant type reads the entire flat object, "kind" included;
                            // the copy is then dropped and the caller's position is unchanged.
                            Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderEmpty, jsonSerializerOptions);
                        }

                        // The wire value "error" selects the ReadFailed variant.
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderOkPortfolio = utf8JsonReader;
                            readOkPortfolio = JsonSerializer.Deserialize<ReadOkPortfolio>(ref utf8JsonReaderOkPortfolio, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Second pass on the caller's own reader, which must finish on this value's closing
            // token; the variant reads above only advanced copies.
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

                    if (propertyName == "kind")
                    {
                        // A JSON null value yields no string here, so kind stays unset.
                        if (utf8JsonReader.GetString() is string kindRawValue)
                        {
                            // When the decoder yields no value, the input is rejected with
                            // JsonException before any variant is considered.
                            ReadOutcomePortfolio.KindEnum? kindDecoded = ReadOutcomePortfolio.KindEnumFromStringOrDefault(kindRawValue);
                            if (!kindDecoded.HasValue)
                                throw new JsonException();
                            // If "kind" appears more than once, each occurrence overwrites this,
                            // so the last one is kept.
                            kind = new Option<ReadOutcomePortfolio.KindEnum?>(kindDecoded);
                        }
                    }
                }
            }

            // A missing "kind" is reported as ArgumentException, not JsonException, so handlers
            // catching only JsonException will not see it.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomePortfolio.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomePortfolio.");

            // The first filled variant wins, in this order. Example: {"kind":"ok",...} fills only
            // readOkPortfolio, so the first three checks fall through and the ok variant is
            // returned.
            if (readDenied is not null)
                return new ReadOutcomePortfolio(readDenied);

            if (readEmpty is not null)
                return new ReadOutcomePortfolio(readEmpty);

            if (readFailed is not null)
                return new ReadOutcomePortfolio(readFailed);

            if (readOkPortfolio is not null)
                return new ReadOutcomePortfolio(readOkPortfolio);

            // Reached when kind decoded but the lookahead produced no variant value.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomePortfolio" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePortfolio"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomePortfolio readOutcomePortfolio, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The variant's converter is the first converter in the options that can convert its
            // runtime type, cast to the concrete class. First throws InvalidOperationException if
            // none is registered, and the cast throws InvalidCastException if another class
            // matches first. Its WriteProperties adds the variant's members to the object opened
            // above, giving the flat shape Read accepts.
            if (readOutcomePortfolio.ReadOkPortfolio != null)
                ((ReadOkPortfolioJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePortfolio.ReadOkPortfolio.GetType()))).WriteProperties(writer, readOutcomePortfolio.ReadOkPortfolio, jsonSerializerOptions);

            // Each non-null variant contributes its members; an instance built by Read has only
            // one set.
            if (readOutcomePortfolio.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePortfolio.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomePortfolio.ReadEmpty, jsonSerializerOptions);

            if (readOutcomePortfolio.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePortfolio.ReadFailed.GetType()))).WriteProperties(writer, readOutcomePortfolio.ReadFailed, jsonSerializerOptions);

            if (readOutcomePortfolio.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePortfolio.ReadDenied.GetType()))).WriteProperties(writer, readOutcomePortfolio.ReadDenied, jsonSerializerOptions);

            // This class's own members come last, inside the same object, before it is closed.
            WriteProperties(writer, readOutcomePortfolio, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomePortfolio" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePortfolio"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomePortfolio readOutcomePortfolio, JsonSerializerOptions jsonSerializerOptions)
        {
        }
  }
}
