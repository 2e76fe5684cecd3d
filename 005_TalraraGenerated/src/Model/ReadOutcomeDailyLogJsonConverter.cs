/*
 * Converts ReadOutcomeDailyLog to and from JSON. The wrapper holds a ReadOkDailyLog, ReadEmpty,
 * ReadFailed or ReadDenied, chosen by the "kind" string. Read makes two passes over the same
 * object. A throwaway reader copy locates "kind" and deserializes the full object as that variant,
 * then the real reader advances to the end while kind is parsed through
 * KindEnumFromStringOrDefault. Write opens one object and lets the set variant's converter, looked
 * up in the options, fill in its properties.
 */
#pragma warning disable 1591

#nullable enable

using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type ReadOutcomeDailyLog
    /// </summary>
    public class ReadOutcomeDailyLogJsonConverter : JsonConverter<ReadOutcomeDailyLog>
    {
        /// <summary>
        /// Returns a ReadOutcomeDailyLog from the Json object
        /// </summary>
        public override ReadOutcomeDailyLog Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This depth marks both the closing token to stop at and, plus one, the level where
            // direct property names live. For example, an outcome nested as a property value at
            // depth 1 has its own names at depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeDailyLog.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkDailyLog? readOkDailyLog = default;

            // This copy is advanced freely. The original stays on the opening token because the
            // variant deserializers below and the second loop both start from it.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();

                    // Steps from the property name to its value. GetString then returns null for a
                    // JSON null and throws InvalidOperationException for a number, boolean, object
                    // or array.
                    utf8JsonReaderOuter.Read();

                    if ("kind".Equals(propertyName))
                    {
                        string? kindRawValue = utf8JsonReaderOuter.GetString();

                        // The match is ordinal and case-sensitive, so "Denied" selects nothing.
                        // Selection needs only the kind value, so "kind" may appear after the
                        // variant's other properties.
                        if (kindRawValue?.Equals("denied") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }

                        else if (kindRawValue?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }

                        else if (kindRawValue?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }

                        else if ("ok".Equals(kindRawValue))
                        {
                            Utf8JsonReader utf8JsonReaderReadOkDailyLog = utf8JsonReader;
                            // Deserializes the whole object, not just the remainder, from a copy
                            // still on the opening token, so ReadOkDailyLog is built from the same
                            // properties the outer object holds.
                            readOkDailyLog = JsonSerializer.Deserialize<ReadOkDailyLog>(ref utf8JsonReaderReadOkDailyLog, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Properties inside nested objects or arrays fail the depth test and are passed over.
            // Reading ends on the matching end token, as a converter must.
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
                            // KindEnumFromStringOrDefault accepts exactly "denied", "ok", "empty"
                            // and "error". For {"kind":"Ok"} it returns null, and the next line
                            // throws JsonException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeDailyLog.KindEnum? kindValue = ReadOutcomeDailyLog.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomeDailyLog.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing "kind", or one whose value is JSON null, leaves kind unset and throws
            // ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeDailyLog.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeDailyLog.");

            // Checked in the fixed order denied, empty, error, ok, which decides the winner if
            // duplicate "kind" keys filled more than one slot.
            if (readDenied != null)
                return new ReadOutcomeDailyLog(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeDailyLog(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeDailyLog(readFailed);

            if (readOkDailyLog != null)
                return new ReadOutcomeDailyLog(readOkDailyLog);

            // Every kind text accepted above also starts a variant deserialization in the first
            // loop, so this is reached only when that variant came back null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeDailyLog
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeDailyLog readOutcomeDailyLog, JsonSerializerOptions jsonSerializerOptions)
        {
            // The output is one flat object. Variant properties are written straight into it, not
            // wrapped under a property name.
            writer.WriteStartObject();

            if (readOutcomeDailyLog.ReadOkDailyLog != null)
            {
                // Needs a ReadOkDailyLogJsonConverter in jsonSerializerOptions.Converters. If none
                // accepts the type, First throws InvalidOperationException. If an earlier
                // converter of another type accepts it, the cast throws InvalidCastException.
                ReadOkDailyLogJsonConverter converter = (ReadOkDailyLogJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLog.ReadOkDailyLog.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLog.ReadOkDailyLog, jsonSerializerOptions);
            }
            if (readOutcomeDailyLog.ReadEmpty != null)
            {
                ReadEmptyJsonConverter converter = (ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLog.ReadEmpty.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLog.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeDailyLog.ReadFailed != null)
            {
                ReadFailedJsonConverter converter = (ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLog.ReadFailed.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLog.ReadFailed, jsonSerializerOptions);
            }
            // The constructors each set one variant, but the properties have public setters. If
            // several are set, their properties are written one after another in the order ok,
            // empty, error, denied.
            if (readOutcomeDailyLog.ReadDenied != null)
            {
                ReadDeniedJsonConverter converter = (ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDailyLog.ReadDenied.GetType()));
                converter.WriteProperties(writer, readOutcomeDailyLog.ReadDenied, jsonSerializerOptions);
            }

            // This WriteProperties is empty, so nothing beyond the variants' output is added.
            WriteProperties(writer, readOutcomeDailyLog, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ReadOutcomeDailyLog
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeDailyLog readOutcomeDailyLog, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
#pragma warning restore 1591
