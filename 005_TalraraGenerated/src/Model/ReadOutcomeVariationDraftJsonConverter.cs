/*
 * Converts between JSON and ReadOutcomeVariationDraft, where the string property "kind" decides
 * which one of four wrapped types gets filled. Read makes two passes over one JSON object. First,
 * a copy of the reader looks for "kind" and hands the whole object to JsonSerializer for the
 * matching type. Then the caller's own reader walks the object again to check "kind" with
 * KindEnumFromStringOrDefault and to stop on the closing token. Write opens one object and asks
 * the registered converter of each non-null wrapped value to write its properties into it, so
 * those converters must be present in the options.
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
    /// A Json converter for type <see cref="ReadOutcomeVariationDraft" />
    /// </summary>
    public class ReadOutcomeVariationDraftJsonConverter : JsonConverter<ReadOutcomeVariationDraft>
    {
        /// <summary>
        /// Returns a ReadOutcomeVariationDraft from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeVariationDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Property names of this object sit exactly one level
            // deeper, and the matching end token returns to this depth; for example, a top-level
            // object starts at depth 0 and its property names are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on an opening brace or bracket; any other token is rejected with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            Option<ReadOutcomeVariationDraft.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkVariationDraft? readOkVariationDraft = null;


            // Utf8JsonReader is a struct, so this copy can scan ahead while the caller's reader
            // stays on the opening token.
            var utf8JsonReaderOrig = utf8JsonReader;
            while (utf8JsonReaderOrig.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrig.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrig.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrig.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrig.CurrentDepth)
                    break;

                // Only direct properties of this object count; a "kind" inside a nested object is
                // one level deeper and is passed over.
                if (utf8JsonReaderOrig.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrig.CurrentDepth - 1)
                {
                    string? discriminatorPropertyName = utf8JsonReaderOrig.GetString();
                    // Steps onto the value; GetString below throws InvalidOperationException when
                    // that value is a number, boolean, object or array.
                    utf8JsonReaderOrig.Read();

                    // Name and value comparisons are exact and case-sensitive, so "Kind" or "OK"
                    // match nothing.
                    if (discriminatorPropertyName?.Equals("kind") ?? false)
                    {
                        string? type = utf8JsonReaderOrig.GetString();

                        // An unknown value such as "ok2" fills none of the four variables here and
                        // later makes the second pass throw JsonException.
                        if (type?.Equals("denied") ?? false)
                        {
                            // Each branch deserializes from a fresh copy of the caller's reader,
                            // still at the opening token, so the chosen type receives the whole
                            // object, "kind" included.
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
                            Utf8JsonReader utf8JsonReaderReadOkVariationDraft = utf8JsonReader;
                            readOkVariationDraft = JsonSerializer.Deserialize<ReadOkVariationDraft>(ref utf8JsonReaderReadOkVariationDraft, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Second pass on the caller's own reader: apart from reading "kind", it leaves the
            // reader on this object's end token, where a JsonConverter's Read must stop.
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

                    // A JSON null for "kind" gives a null string, so kind stays unset and the
                    // required check below throws.
                    if (propertyName == "kind")
                    {string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            // The non-throwing lookup is used so that an unknown value surfaces as
                            // JsonException and not NotImplementedException.
                            ReadOutcomeVariationDraft.KindEnum? kindTmpValue = ReadOutcomeVariationDraft.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindTmpValue == null)
                                throw new JsonException();

                            // If "kind" appears twice, the last one is kept here, while the first
                            // pass may have filled one variable per occurrence.
                            kind = new Option<ReadOutcomeVariationDraft.KindEnum?>(kindTmpValue);
                        }
                    }

                }
            }

            // A missing "kind" ends here with ArgumentException; so does any array input, because
            // an array holds no property names at depth + 1.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeVariationDraft.", nameof(kind));


            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeVariationDraft.");

            // Checked in the fixed order denied, empty, error, ok, so with duplicate "kind"
            // entries the earliest in this order wins. Each constructor sets one property and
            // leaves the other three null.
            if (readDenied != null)
                return new ReadOutcomeVariationDraft(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeVariationDraft(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeVariationDraft(readFailed);

            if (readOkVariationDraft != null)
                return new ReadOutcomeVariationDraft(readOkVariationDraft);

            // Reached only when every deserialization above produced null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeVariationDraft
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeVariationDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeVariationDraft readOutcomeVariationDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // The wrapped value's properties are written straight into this one object, not
            // nested, which is the flat shape Read accepts.
            writer.WriteStartObject();

            // The converter is the first entry in the options whose CanConvert accepts the value's
            // runtime type. First throws InvalidOperationException when none matches, and the cast
            // throws InvalidCastException if an earlier converter of another class accepts that
            // type.
            if(readOutcomeVariationDraft.ReadOkVariationDraft != null)
            {
                ((ReadOkVariationDraftJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationDraft.ReadOkVariationDraft.GetType()))).WriteProperties(writer, readOutcomeVariationDraft.ReadOkVariationDraft, jsonSerializerOptions);
            }
            if(readOutcomeVariationDraft.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationDraft.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeVariationDraft.ReadEmpty, jsonSerializerOptions);
            }
            if(readOutcomeVariationDraft.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationDraft.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeVariationDraft.ReadFailed, jsonSerializerOptions);
            }
            if(readOutcomeVariationDraft.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationDraft.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeVariationDraft.ReadDenied, jsonSerializerOptions);
            }
            // This converter's own WriteProperties writes nothing, so all output comes from the
            // wrapped value; with all four properties null the result is an empty object.
            WriteProperties(writer, readOutcomeVariationDraft, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeVariationDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeVariationDraft readOutcomeVariationDraft, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
