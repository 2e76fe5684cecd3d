/*
 * Turns JSON strings into DateTime values by trying each pattern in Formats in order, and writes
 * values back with seven fractional digits and the K offset marker. Both parse directions end in
 * UTC, so a value read and then written keeps its instant. DateTimeNullableJsonConverter reuses
 * this same Formats array and parsing, but yields null where this class throws.
 */
#nullable enable

using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// Formatter for 'date-time' openapi formats ss defined by full-date - RFC3339
    /// see https://github.com/OAI/OpenAPI-Specification/blob/master/versions/3.0.0.md#data-types
    /// </summary>
    public class DateTimeJsonConverter : JsonConverter<DateTime>
    {
        /// <summary>
        /// The formats used to deserialize the date
        /// </summary>
        public static string[] Formats { get; } = {
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffffffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ssK",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffff",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffffff",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffff",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffff",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ff",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'f",
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss",
            "yyyyMMddTHHmmss.fffffffK",
            "yyyyMMddTHHmmss.ffffffK",
            "yyyyMMddTHHmmss.fffffK",
            "yyyyMMddTHHmmss.ffffK",
            "yyyyMMddTHHmmss.fffK",
            "yyyyMMddTHHmmss.ffK",
            "yyyyMMddTHHmmss.fK",
            "yyyyMMddTHHmmssK",
            "yyyyMMddTHHmmss.fffffff",
            "yyyyMMddTHHmmss.ffffff",
            "yyyyMMddTHHmmss.fffff",
            "yyyyMMddTHHmmss.ffff",
            "yyyyMMddTHHmmss.fff",
            "yyyyMMddTHHmmss.ff",
            "yyyyMMddTHHmmss.f",
            "yyyyMMddTHHmmss",
        };

        /// <summary>
        /// Returns a DateTime from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null has no DateTime to map to, so it is rejected instead of becoming
            // default(DateTime); nullable fields should use DateTimeNullableJsonConverter.
            if (reader.TokenType == JsonTokenType.Null)
                throw new NotSupportedException();

            // Null was excluded above, so the operator only silences the warning; a number or
            // other non-string token makes GetString throw.
            string value = reader.GetString()!;

            // Each f pattern needs an exact digit count, hence one entry per count, and the first
            // match wins. A value ending 10:00:00.123+02:00 matches only the fffK pattern and
            // comes back as 08:00:00.123 with Kind Utc; one with no offset is taken as UTC.
            foreach(string format in Formats)
                if (DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime result))
                    return result;

            // No pattern matched, so the text fails here rather than becoming a default date.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes the DateTime to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dateTimeValue"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, DateTime dateTimeValue, JsonSerializerOptions options) =>
            writer.WriteStringValue(dateTimeValue.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK", CultureInfo.InvariantCulture));
    }
}
