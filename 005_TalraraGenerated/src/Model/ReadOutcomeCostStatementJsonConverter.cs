/*
 * Turns JSON into a ReadOutcomeCostStatement holding one of four outcome payloads, and back. Read
 * scans a copy of the reader for the top-level "kind" value, lets the matching payload type
 * deserialize the whole object from another copy, then walks the caller's reader to the closing
 * token while parsing "kind" and requiring it. Write opens one JSON object, has the converter of
 * each non-null payload write its properties into it, and closes it, so payload fields sit at the
 * top level with no wrapper.
 */
using System.Linq;

namespace Talrara.Generated.Model
{
    public class ReadOutcomeCostStatementJsonConverter : System.Text.Json.Serialization.JsonConverter<ReadOutcomeCostStatement>
    {
        /// <summary>
        /// Returns the actual subclass when Json is read and writes converted data to it properties
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeCostStatement Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Properties of this object sit at currentDepth + 1 and its closing token returns to
            // currentDepth; both loops rely on this to ignore nested tokens.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be called with the reader on the opening token; a scalar or null token
            // throws JsonException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<ReadOutcomeCostStatement.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkCostStatement readOkCostStatement = null;

            // Utf8JsonReader is a struct, so this is an independent copy; scanning with it leaves
            // the caller's reader on the opening token for the second pass.
            System.Text.Json.Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // Only names directly under the start count: in {"kind":"ok","x":{"kind":"error"}}
                // the nested "error" is never seen.
                if (utf8JsonReaderOuter.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    utf8JsonReaderOuter.Read();
                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString gives null for a JSON null and throws
                        // InvalidOperationException for a number, boolean, object or array.
                        string? discriminator = utf8JsonReaderOuter.GetString();
                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Another copy still on the opening token, so ReadDenied's
                            // deserializer consumes the entire object, including "kind", not a
                            // tail of it.
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            readDenied = System.Text.Json.JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("empty") ?? false)
                        {
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            readEmpty = System.Text.Json.JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("error") ?? false)
                        {
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            readFailed = System.Text.Json.JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                            // Trace: {"kind":"ok","a":1} deserializes the whole object as
                            // ReadOkCostStatement and the other three locals stay null. A value
                            // matching none of the four ordinal, case-sensitive strings builds
                            // nothing.
                            readOkCostStatement = System.Text.Json.JsonSerializer.Deserialize<ReadOkCostStatement>(ref utf8JsonReaderDiscriminator, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass moves the caller's reader; stopping on the matching end token leaves it
            // where the serializer expects it after a converter's Read.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves kind unset, so the required check below fires; a
                            // string for which KindEnumFromStringOrDefault returns null throws
                            // JsonException. With repeated "kind" properties the last one is kept.
                            if (kindRawValue != null)
                                kind = new Talrara.Generated.Client.Option<ReadOutcomeCostStatement.KindEnum?>(ReadOutcomeCostStatement.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                            continue;
                    }
                }
            }

            // A missing "kind" surfaces as ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class ReadOutcomeCostStatement.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostStatement.");

            // Checked as denied, empty, failed, ok; if repeated "kind" properties filled more than
            // one payload, the first in this order is returned.
            if (readDenied != null)
                return new ReadOutcomeCostStatement(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCostStatement(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCostStatement(readFailed);

            if (readOkCostStatement != null)
                return new ReadOutcomeCostStatement(readOkCostStatement);

            // Reached when no payload was built, as when a payload deserializer returned null.
            throw new System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes the properties of the underlying class for the class instance
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostStatement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostStatement readOutcomeCostStatement, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Uses the first registered converter whose CanConvert accepts the payload's runtime
            // type, cast to ReadOkCostStatementJsonConverter. First throws
            // InvalidOperationException if none matches, and the cast throws InvalidCastException
            // if another converter matches earlier, so the options must hold this converter ahead
            // of any other that accepts the type.
            if (readOutcomeCostStatement.ReadOkCostStatement != null)
                ((ReadOkCostStatementJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatement.ReadOkCostStatement.GetType()))).WriteProperties(writer, readOutcomeCostStatement.ReadOkCostStatement, jsonSerializerOptions);
            if (readOutcomeCostStatement.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatement.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCostStatement.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeCostStatement.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatement.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCostStatement.ReadFailed, jsonSerializerOptions);
            // Each non-null payload writes into the same object; if several were set, all their
            // properties would land there together.
            if (readOutcomeCostStatement.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostStatement.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCostStatement.ReadDenied, jsonSerializerOptions);

            // WriteProperties has an empty body, so nothing follows the payload properties.
            WriteProperties(writer, readOutcomeCostStatement, jsonSerializerOptions);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Serializes the properties of the class instance
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostStatement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ReadOutcomeCostStatement readOutcomeCostStatement, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
