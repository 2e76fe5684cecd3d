/*
 * Reads a project-members read outcome from JSON into a wrapper with one variant set, picked by
 * the top-level "kind" string, and writes a wrapper back as one flat object. Read uses a reader
 * copy to find "kind" and deserializes the named variant from another copy still on the opening
 * token. It then advances the real reader to the closing token, requiring "kind" to be present and
 * one of four known strings. Write puts every non-null variant's properties into one object by
 * calling the WriteProperties of that variant's converter, found in the serializer options.
 */
using Talrara.Generated.Client;
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeProjectMembers" />
    /// </summary>
    public class ReadOutcomeProjectMembersJsonConverter : JsonConverter<ReadOutcomeProjectMembers>
    {
        /// <summary>
        /// Returns a ReadOutcomeProjectMembers from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeProjectMembers? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both loops stop on the closing token at this same depth. Property names that belong
            // to this value sit exactly one level deeper (start at depth 0, names at depth 1).
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A value that does not open with an object or array token throws at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The variant slots are filled by the scan below; kind is set only by the second pass.
            Option<ReadOutcomeProjectMembers.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkProjectMembers? readOkProjectMembers = default;

            // Copying the struct reader keeps the caller's position, so the scan can run to the
            // end and the second pass can still start from the beginning.
            Utf8JsonReader utf8JsonReaderOtherModel = utf8JsonReader;
            while (utf8JsonReaderOtherModel.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOtherModel.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOtherModel.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOtherModel.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOtherModel.CurrentDepth)
                    break;

                // A "kind" found inside a nested object is at the wrong depth and is ignored here.
                if (utf8JsonReaderOtherModel.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOtherModel.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOtherModel.GetString();
                    utf8JsonReaderOtherModel.Read();

                    if (propertyName == "kind")
                    {
                        string? discriminator = utf8JsonReaderOtherModel.GetString();
                        // The comparison is ordinal and case-sensitive, so "DENIED" selects
                        // nothing here and is rejected by the kind check later.
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // A fresh copy from the opening token lets the variant deserializer
                            // read the whole object, not just what follows "kind".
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
                            Utf8JsonReader utf8JsonReaderReadOkProjectMembers = utf8JsonReader;
                            readOkProjectMembers = JsonSerializer.Deserialize<ReadOkProjectMembers>(ref utf8JsonReaderReadOkProjectMembers, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The real reader must end on this value's closing token for the serializer to
            // continue. The copies above never moved it, so this loop does.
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
                            // A null "kind" value yields a null string and leaves kind unset. An
                            // unrecognised string such as "partial" becomes null and triggers
                            // JsonException.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeProjectMembers.KindEnum?>(ReadOutcomeProjectMembers.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absence of "kind", or a null value for it, surfaces as ArgumentException instead of
            // JsonException.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeProjectMembers.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectMembers.");

            // If a repeated "kind" key filled several slots, the first non-null in this order
            // wins: denied, empty, failed, then ok.
            if (readDenied != null)
                return new ReadOutcomeProjectMembers(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeProjectMembers(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeProjectMembers(readFailed);

            if (readOkProjectMembers != null)
                return new ReadOutcomeProjectMembers(readOkProjectMembers);

            // Only reached if no slot was filled, for instance when the chosen variant
            // deserialized to null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeProjectMembers
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeProjectMembers"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeProjectMembers readOutcomeProjectMembers, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The first converter whose CanConvert accepts the variant's runtime type is cast to
            // that variant's converter. No match throws InvalidOperationException from First, and
            // a different converter type matching first throws InvalidCastException. All non-null
            // variants are written into the same object, so an empty wrapper produces {}.
            if (readOutcomeProjectMembers.ReadOkProjectMembers != null)
                ((ReadOkProjectMembersJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectMembers.ReadOkProjectMembers.GetType()))).WriteProperties(writer, readOutcomeProjectMembers.ReadOkProjectMembers, jsonSerializerOptions);
            if (readOutcomeProjectMembers.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectMembers.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeProjectMembers.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeProjectMembers.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectMembers.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeProjectMembers.ReadFailed, jsonSerializerOptions);
            if (readOutcomeProjectMembers.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectMembers.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeProjectMembers.ReadDenied, jsonSerializerOptions);
            // The body of this converter's WriteProperties is empty, so nothing is added here.
            WriteProperties(writer, readOutcomeProjectMembers, jsonSerializerOptions);
            writer.WriteEndObject();
        }
		
        /// <summary>
        /// Serializes the properties of ReadOutcomeProjectMembers
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeProjectMembers"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeProjectMembers readOutcomeProjectMembers, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
