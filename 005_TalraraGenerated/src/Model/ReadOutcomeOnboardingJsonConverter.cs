/*
 * Converts ReadOutcomeOnboarding to and from JSON as a union keyed by the string "kind". On read,
 * a lookahead copy of the reader finds kind among the top-level properties and deserializes the
 * full object as ReadDenied, ReadEmpty, ReadFailed or ReadOkOnboarding. The caller's reader is
 * then walked to the closing token while kind is checked against the four known values. On write,
 * each set variant's fields go into a single object through that variant's converter, found in the
 * serializer options.
 */
#nullable enable
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeOnboarding" />
    /// </summary>
    public class ReadOutcomeOnboardingJsonConverter : JsonConverter<ReadOutcomeOnboarding>
    {
        public override ReadOutcomeOnboarding Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a scalar or null token throws
            // JsonException before any scanning.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            Option<ReadOutcomeOnboarding.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkOnboarding? readOkOnboarding = null;

            Utf8JsonReader utf8JsonReaderDiscriminatorObject = utf8JsonReader;
            while (utf8JsonReaderDiscriminatorObject.Read())
            {
                // Stops only at the end token that closes the starting container; end tokens of
                // nested objects or arrays are at greater depth and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminatorObject.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminatorObject.CurrentDepth
                    || startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminatorObject.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminatorObject.CurrentDepth)
                {
                    break;
                }

                if (utf8JsonReaderDiscriminatorObject.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminatorObject.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminatorObject.GetString();
                    // Moves from the property name to its value, so GetString below reads the
                    // value and not the name.
                    utf8JsonReaderDiscriminatorObject.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        string? discriminatorValue = utf8JsonReaderDiscriminatorObject.GetString();

                        // Matching is ordinal and case-sensitive. "denied" maps to ReadDenied,
                        // "empty" to ReadEmpty, "error" to ReadFailed and "ok" to
                        // ReadOkOnboarding; any other value leaves all four locals null.
                        if (discriminatorValue?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader; // Deep copy so that active reader doesn't

                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions)!;
                        }

                        if (discriminatorValue?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader; // Deep copy so that active reader doesn't

                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions)!;
                        }

                        if (discriminatorValue?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader; // Deep copy so that active reader doesn't

                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                        }

                        if (discriminatorValue?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkOnboarding = utf8JsonReader; // Deep copy so that active reader doesn't

                            readOkOnboarding = JsonSerializer.Deserialize<ReadOkOnboarding>(ref utf8JsonReaderReadOkOnboarding, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Consumes the object on the caller's reader up to its closing token. This pass is
            // needed because the lookahead ran on a copy and did not advance the reader the
            // serializer continues from.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth
                    || startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (propertyName == "kind")
                    {
                        string? discriminator = utf8JsonReader.GetString();

                        // An unknown kind string gives null from KindEnumFromStringOrDefault and
                        // throws JsonException. A JSON null kind is skipped, so kind stays unset.
                        if (discriminator != null)
                            kind = new Option<ReadOutcomeOnboarding.KindEnum?>(ReadOutcomeOnboarding.KindEnumFromStringOrDefault(discriminator) ?? throw new JsonException());
                    }
                }
            }

            // A missing or null kind, or input that began as an array, ends here with
            // ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeOnboarding.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeOnboarding.");

            if (readDenied != null)
                return new ReadOutcomeOnboarding(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeOnboarding(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeOnboarding(readFailed);

            if (readOkOnboarding != null)
                return new ReadOutcomeOnboarding(readOkOnboarding);

            // Reached when kind parsed correctly but no variant local was filled, for example
            // because a variant deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Produces one JSON object. The wrapper adds no kind property of its own, so whatever is
        /// emitted comes from the variant converters' WriteProperties.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeOnboarding readOutcomeOnboarding, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Looks up the first converter in the options whose CanConvert accepts the variant's
            // runtime type. First throws InvalidOperationException if none matches, and the cast
            // throws InvalidCastException if the match is a different converter type.
            if (readOutcomeOnboarding.ReadOkOnboarding != null)
                ((ReadOkOnboardingJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeOnboarding.ReadOkOnboarding.GetType()))).WriteProperties(writer, readOutcomeOnboarding.ReadOkOnboarding, jsonSerializerOptions);

            // Variants are written in the order ok, empty, failed, denied; if several are set, all
            // their fields go into the same object.
            if (readOutcomeOnboarding.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeOnboarding.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeOnboarding.ReadEmpty, jsonSerializerOptions);

            if (readOutcomeOnboarding.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeOnboarding.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeOnboarding.ReadFailed, jsonSerializerOptions);

            if (readOutcomeOnboarding.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeOnboarding.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeOnboarding.ReadDenied, jsonSerializerOptions);

            WriteProperties(writer, readOutcomeOnboarding, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Empty: the wrapper has no fields of its own to serialize beyond what the variant
        /// converters write.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeOnboarding readOutcomeOnboarding, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
