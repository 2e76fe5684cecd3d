/*
 * Converts SheetReturn to and from a JSON object with four required members: reason, by, at and
 * fromStatus. Read walks the tokens under the starting token and collects each known member into
 * an Option, so a missing member and a null member stay distinguishable. It then checks presence
 * and non-null before calling the constructor. Write wraps WriteProperties in braces, and
 * WriteProperties can be called alone to emit the four members into an object the caller has
 * already opened. AtFormat shapes the text of at on output only; Read parses at through the
 * serializer options.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="SheetReturn" />
    /// </summary>
    public class SheetReturnJsonConverter : JsonConverter<SheetReturn>
    {
        /// <summary>
        /// The format to use to serialize AtJsonPropertyName. Defaults to "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK".
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="SheetReturn" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SheetReturn Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks which end token closes this value and which
            // property names belong to it rather than to a nested value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other token, such as a string or a null, is rejected before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startTokenType = utf8JsonReader.TokenType;

            Option<string?> reason = default;
            Option<string?> by = default;
            Option<DateTimeOffset?> at = default;
            Option<SheetStatus?> fromStatus = default;

            while (utf8JsonReader.Read())
            {
                if (startTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // An array start is let through, but property names inside its elements sit two
                // levels deep, so nothing is collected and the required checks below throw.
                if (startTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only names exactly one level below the start are handled. Names inside nested
                // values fail this test, and the loop steps over their tokens one by one, as it
                // does for unknown top-level members that reach the empty default.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name onto its value, which every case below reads.
                    utf8JsonReader.Read();

                    // A repeated member overwrites the earlier value, because each case simply
                    // reassigns its Option.
                    switch (propertyName)
                    {
                        case "reason":
                            // GetString gives null for a JSON null and throws for a non-string
                            // token. The null is kept in the Option so that the non-null check
                            // below can report it.
                            reason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "by":
                            by = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fromStatus":
                            // A JSON null yields a set Option holding null, which the non-null
                            // check below turns into ArgumentNullException.
                            fromStatus = new Option<SheetStatus?>(JsonSerializer.Deserialize<SheetStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing member raises ArgumentException and a null member raises
            // ArgumentNullException, not JsonException, so a caller catching only JsonException
            // does not catch these.
            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class SheetReturn.", nameof(reason));

            if (!by.IsSet)
                throw new ArgumentException("Property is required for class SheetReturn.", nameof(by));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class SheetReturn.", nameof(at));

            if (!fromStatus.IsSet)
                throw new ArgumentException("Property is required for class SheetReturn.", nameof(fromStatus));

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class SheetReturn.");

            if (by.IsSet && by.Value == null)
                throw new ArgumentNullException(nameof(by), "Property is not nullable for class SheetReturn.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class SheetReturn.");

            if (fromStatus.IsSet && fromStatus.Value == null)
                throw new ArgumentNullException(nameof(fromStatus), "Property is not nullable for class SheetReturn.");

            // Every Option is known to be set and non-null at this point, so the unwraps cannot
            // fail.
            return new SheetReturn(reason.Value!, by.Value!, at.Value!.Value, fromStatus.Value!.Value);
        }

        /// <summary>
        /// Serializes a <see cref="SheetReturn" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetReturn"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SheetReturn sheetReturn, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, sheetReturn, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SheetReturn" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetReturn"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SheetReturn sheetReturn, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the two strings are checked, because At and FromStatus are value types.
            if (sheetReturn.Reason == null)
                throw new ArgumentNullException(nameof(sheetReturn.Reason), "Property is required for class SheetReturn.");

            if (sheetReturn.By == null)
                throw new ArgumentNullException(nameof(sheetReturn.By), "Property is required for class SheetReturn.");

            writer.WriteString("reason", sheetReturn.Reason);
            writer.WriteString("by", sheetReturn.By);
            // Seven fraction digits and K keep full tick precision and the offset, so half a
            // second past the minute at offset +02:00 ends in "00.5000000+02:00". InvariantCulture
            // keeps the output independent of the thread culture.
            writer.WriteString("at", sheetReturn.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
            // Writes the lowercase text from SheetStatusValueConverter, which throws
            // NotImplementedException for a value outside its five named members.
            writer.WriteString("fromStatus", SheetStatusValueConverter.ToJsonValue(sheetReturn.FromStatus));
        }
    }
}
