/*
 * Serializes and deserializes the kind-tagged outcome of a make-versus-buy read as one flat JSON
 * object. Read scans a copy of the reader for the top-level "kind" property and deserializes the
 * whole object as the variant named by it. It then advances the real reader to the closing token
 * while parsing kind into ReadOutcomeMakeVsBuy.KindEnum, and returns the variant wrapped by an
 * internal constructor. Write opens one object and lets each non-null variant's converter, found
 * in the options, write its properties straight into it.
 */
using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeMakeVsBuy" />
    /// </summary>
    public class ReadOutcomeMakeVsBuyJsonConverter : JsonConverter<ReadOutcomeMakeVsBuy>
    {
        /// <summary>
        /// The converter holds nothing; its methods work from their parameters alone.
        /// </summary>
        public ReadOutcomeMakeVsBuyJsonConverter() { }

        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeMakeVsBuy" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeMakeVsBuy Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the first token. Comparing against it finds the closing token and the
            // properties one level down, and passes over nested content.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The value must begin with an object or array start; a scalar token throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<Model.ReadOutcomeMakeVsBuy.KindEnum?> kind = default;
            global::Talrara.Generated.Model.ReadDenied? readDenied = default;
            global::Talrara.Generated.Model.ReadEmpty? readEmpty = default;
            global::Talrara.Generated.Model.ReadFailed? readFailed = default;
            global::Talrara.Generated.Model.ReadOkMakeVsBuy? readOkMakeVsBuy = default;

            // Because Utf8JsonReader is a struct, this copy scans ahead on its own while the
            // caller's reader remains on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                // The lookahead ends at the end token of this value; nested end tokens sit deeper
                // and are not matched.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Inside an array no property name is one level down, so kind stays unset and Read
                // ends at the required-property check.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only top-level property names get through. The kind in {"inner":{"kind":"ok"}}
                // lies two levels down and is not used.
                if (utf8JsonReaderDiscriminator.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReaderDiscriminator.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReaderDiscriminator.GetString();

                // Moves to the value of the property; if the input ends first, the lookahead
                // stops.
                if (!utf8JsonReaderDiscriminator.Read())
                    break;

                // string.Equals compares ordinally and case sensitively, so only the exact name
                // "kind" is the discriminator.
                if (propertyName?.Equals("kind") ?? false)
                {
                    // A JSON null returns null and selects nothing; a number or other non-string
                    // token makes GetString throw InvalidOperationException.
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();

                    // A branch copies the caller's reader at the opening token and deserializes
                    // the entire object, kind included, as that variant. Example:
                    // {"kind":"error","detail":"x"} becomes a ReadFailed.
                    if (discriminator?.Equals("denied") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readDenied = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadDenied>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    if (discriminator?.Equals("empty") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readEmpty = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadEmpty>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    if (discriminator?.Equals("error") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readFailed = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadFailed>(ref localUtf8JsonReader, jsonSerializerOptions); }
                    // More than one variant can be filled if kind repeats with different values;
                    // the return order below chooses the result.
                    if (discriminator?.Equals("ok") ?? false) { Utf8JsonReader localUtf8JsonReader = utf8JsonReader; readOkMakeVsBuy = JsonSerializer.Deserialize<global::Talrara.Generated.Model.ReadOkMakeVsBuy>(ref localUtf8JsonReader, jsonSerializerOptions); }
                }
            }

            // The caller's reader must end on this value's last token, so this second pass moves
            // it to the matching end token and reads kind along the way.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Examines direct properties of the object only, by the same depth rule as the
                // lookahead.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();

                    // Steps from the name to its value; the return value of Read is ignored.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();

                            // A null value leaves kind unset, and any value that names no kind
                            // throws JsonException.
                            kind = kindRawValue == null
                                ? kind
                                : new Option<Model.ReadOutcomeMakeVsBuy.KindEnum?>(Model.ReadOutcomeMakeVsBuy.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;
                        // Non-kind properties were already read into the variant. Tokens nested in
                        // their values fail the depth test on later iterations and are skipped.
                        default:
                            break;
                    }
                }
            }

            // When kind never appeared, this throws ArgumentException rather than JsonException,
            // so callers catching only JsonException do not see it as a parse error.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeMakeVsBuy.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeMakeVsBuy.");

            // The order of these tests is denied, empty, failed, ok; the first variant that was
            // set is returned.
            if (readDenied is not null)
                return new ReadOutcomeMakeVsBuy(readDenied);

            if (readEmpty is not null)
                return new ReadOutcomeMakeVsBuy(readEmpty);

            if (readFailed is not null)
                return new ReadOutcomeMakeVsBuy(readFailed);

            if (readOkMakeVsBuy is not null)
                return new ReadOutcomeMakeVsBuy(readOkMakeVsBuy);

            // Reached when kind parsed correctly but no variant local was assigned.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeMakeVsBuy"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeMakeVsBuy"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeMakeVsBuy readOutcomeMakeVsBuy, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object receives all properties; no variant is written as a nested object.
            writer.WriteStartObject();

            // Uses the first converter in options.Converters whose CanConvert accepts the
            // variant's runtime type. First throws InvalidOperationException when none does, and
            // the cast throws InvalidCastException when it is a different converter type.
            if (readOutcomeMakeVsBuy.ReadOkMakeVsBuy != null)
                ((ReadOkMakeVsBuyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMakeVsBuy.ReadOkMakeVsBuy.GetType()))).WriteProperties(writer, readOutcomeMakeVsBuy.ReadOkMakeVsBuy, jsonSerializerOptions);

            // Variants are written in the order ok, empty, failed, denied, and every non-null one
            // adds its properties to the same object.
            if (readOutcomeMakeVsBuy.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMakeVsBuy.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeMakeVsBuy.ReadEmpty, jsonSerializerOptions);

            if (readOutcomeMakeVsBuy.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMakeVsBuy.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeMakeVsBuy.ReadFailed, jsonSerializerOptions);

            if (readOutcomeMakeVsBuy.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMakeVsBuy.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeMakeVsBuy.ReadDenied, jsonSerializerOptions);

            // WriteProperties here has no body, so the call adds nothing and this converter never
            // writes kind on its own.
            WriteProperties(writer, readOutcomeMakeVsBuy, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeMakeVsBuy" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeMakeVsBuy"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeMakeVsBuy readOutcomeMakeVsBuy, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
