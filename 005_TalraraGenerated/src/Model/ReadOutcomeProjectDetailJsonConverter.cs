/*
 * Reads a project-detail read outcome from JSON into a wrapper with one variant set, chosen by the
 * top-level "kind" string, and writes a wrapper back as one flat object. Read first scans a copy
 * of the reader for "kind" and deserializes the matching variant from a second copy still on the
 * opening token. It then walks the caller's reader to the closing token, checking that "kind" is
 * present and known. Write inlines each non-null variant's properties through that variant's
 * converter, looked up in the serializer options.
 */
using Talrara.Generated.Client;
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeProjectDetail" />
    /// </summary>
    public class ReadOutcomeProjectDetailJsonConverter : JsonConverter<ReadOutcomeProjectDetail>
    {
        /// <summary>
        /// Returns a ReadOutcomeProjectDetail from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeProjectDetail? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Top-level property names sit one level below this depth (an object at depth 2 has
            // its names at 3). The matching closing token returns to this depth, which is how both
            // loops stop at the end of this value and skip nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array may start the value; a string, number or null token fails
            // here before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind stays unset unless the second pass finds a top-level string "kind"; the first
            // pass fills the four variant slots.
            Option<ReadOutcomeProjectDetail.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkProjectDetail? readOkProjectDetail = default;

            // Utf8JsonReader is a struct, so this copies its position and the scan can read ahead
            // without moving the caller's reader.
            Utf8JsonReader utf8JsonReaderOtherModel = utf8JsonReader;
            while (utf8JsonReaderOtherModel.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOtherModel.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOtherModel.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOtherModel.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOtherModel.CurrentDepth)
                    break;

                // Only names exactly one level below the start count, so a "kind" inside a nested
                // object never picks the variant.
                if (utf8JsonReaderOtherModel.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOtherModel.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOtherModel.GetString();
                    utf8JsonReaderOtherModel.Read();

                    if (propertyName == "kind")
                    {
                        string? discriminator = utf8JsonReaderOtherModel.GetString();
                        // Matching is exact and case-sensitive, so "Ok" fills no slot here and
                        // also fails the kind check in the second pass.
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Copied from the untouched original reader, which still sits on the
                            // opening token, so the variant deserializer gets the whole object,
                            // "kind" included.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkProjectDetail = utf8JsonReader;
                            readOkProjectDetail = JsonSerializer.Deserialize<ReadOkProjectDetail>(ref utf8JsonReaderReadOkProjectDetail, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass advances the caller's reader itself to the closing token. A converter must
            // leave the reader there, and the copies above never moved it.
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
                            // A JSON null gives a null string and leaves kind unset, so the
                            // required check below fails. An unknown string such as "pending" maps
                            // to null and throws JsonException.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeProjectDetail.KindEnum?>(ReadOutcomeProjectDetail.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null "kind" ends here with ArgumentException, not JsonException.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeProjectDetail.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectDetail.");

            // When more than one slot was filled, as with a repeated "kind" key naming two kinds,
            // this order decides: denied, then empty, failed, ok.
            if (readDenied != null)
                return new ReadOutcomeProjectDetail(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeProjectDetail(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeProjectDetail(readFailed);

            if (readOkProjectDetail != null)
                return new ReadOutcomeProjectDetail(readOkProjectDetail);

            // Reached only when every slot is still null after the scan, for example when the
            // matched variant's deserialization returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeProjectDetail
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeProjectDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeProjectDetail readOutcomeProjectDetail, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Takes the first converter in the options that can handle the variant's runtime type
            // and casts it. First throws InvalidOperationException if none matches, and the cast
            // throws InvalidCastException if another converter type matches first. Each non-null
            // variant is written in turn, so two set variants merge into one object, and none set
            // gives {}.
            if (readOutcomeProjectDetail.ReadOkProjectDetail != null)
                ((ReadOkProjectDetailJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDetail.ReadOkProjectDetail.GetType()))).WriteProperties(writer, readOutcomeProjectDetail.ReadOkProjectDetail, jsonSerializerOptions);
            if (readOutcomeProjectDetail.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDetail.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeProjectDetail.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeProjectDetail.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDetail.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeProjectDetail.ReadFailed, jsonSerializerOptions);
            if (readOutcomeProjectDetail.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDetail.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeProjectDetail.ReadDenied, jsonSerializerOptions);
            // This converter's WriteProperties has an empty body, so the call adds nothing after
            // the variant properties.
            WriteProperties(writer, readOutcomeProjectDetail, jsonSerializerOptions);
            writer.WriteEndObject();
        }
		
        /// <summary>
        /// Serializes the properties of ReadOutcomeProjectDetail
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeProjectDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeProjectDetail readOutcomeProjectDetail, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
