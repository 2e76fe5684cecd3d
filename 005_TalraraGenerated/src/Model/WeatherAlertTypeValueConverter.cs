using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for the value of <see cref="WeatherAlertType" />
    /// </summary>
    public static class WeatherAlertTypeValueConverter
    {
        /// <summary>
        /// Converts the given value to the corresponding enum value
        /// </summary>
        /// <param name="value">Value</param>
        public static WeatherAlertType FromString(string value)
        {
            // Matching is ordinal and case sensitive: "Onset" does not match "onset".
            if (value.Equals("outlook"))
                return WeatherAlertType.Outlook;

            if (value.Equals("onset"))
                return WeatherAlertType.Onset;

            if (value.Equals("moved"))
                return WeatherAlertType.Moved;

            if (value.Equals("cancelled"))
                return WeatherAlertType.Cancelled;

            // Unknown text throws NotImplementedException here; the JSON converters use
            // FromStringOrDefault instead so they can raise JsonException.
            throw new NotImplementedException($"Could not convert value to type WeatherAlertType: '{value}'");
        }

        /// <summary>
        /// Converts the given value to the corresponding enum value
        /// </summary>
        /// <param name="value">Value</param>
        public static WeatherAlertType? FromStringOrDefault(string value)
        {
            if (value.Equals("outlook"))
                return WeatherAlertType.Outlook;

            if (value.Equals("onset"))
                return WeatherAlertType.Onset;

            if (value.Equals("moved"))
                return WeatherAlertType.Moved;

            if (value.Equals("cancelled"))
                return WeatherAlertType.Cancelled;

            // Null marks an unknown string so the caller chooses the error.
            return null;
        }

        /// <summary>
        /// Converts the given enum value to its corresponding serializable value
        /// </summary>
        /// <param name="value">Value</param>
        public static string ToJsonValue(WeatherAlertType value)
        {
            if (value == WeatherAlertType.Outlook)
                return "outlook";

            if (value == WeatherAlertType.Onset)
                return "onset";

            if (value == WeatherAlertType.Moved)
                return "moved";

            if (value == WeatherAlertType.Cancelled)
                return "cancelled";

            // Only reached by an enum value outside the four named members, for example one made
            // by casting an integer.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WeatherAlertType" />
    /// </summary>
    public class WeatherAlertTypeJsonConverter : JsonConverter<WeatherAlertType>
    {
        /// <summary>
        /// Returns a WeatherAlertType from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override WeatherAlertType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null gives a null string here and is rejected just like an unknown name; only
            // the nullable converter accepts null.
            string? rawValue = reader.GetString();
            WeatherAlertType? result = rawValue == null
                ? null
                : WeatherAlertTypeValueConverter.FromStringOrDefault(rawValue);
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the WeatherAlertType to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherAlertType"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, WeatherAlertType weatherAlertType, JsonSerializerOptions options)
        {
            writer.WriteStringValue(WeatherAlertTypeValueConverter.ToJsonValue(weatherAlertType).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WeatherAlertType" />
    /// </summary>
    public class WeatherAlertTypeNullableJsonConverter : JsonConverter<WeatherAlertType?>
    {
        /// <summary>
        /// Returns a WeatherAlertType from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override WeatherAlertType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is checked before GetString so that a JSON null becomes a null enum instead of
            // an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            WeatherAlertType? result = rawValue == null
                ? null
                : WeatherAlertTypeValueConverter.FromStringOrDefault(rawValue);
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the WeatherAlertType to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherAlertType"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, WeatherAlertType? weatherAlertType, JsonSerializerOptions options)
        {
            // Null is written as a JSON null value, not skipped, so the key stays in the output.
            if (weatherAlertType == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(WeatherAlertTypeValueConverter.ToJsonValue((WeatherAlertType)weatherAlertType).ToString());
        }
    }
}
