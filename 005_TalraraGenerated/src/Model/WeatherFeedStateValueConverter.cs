using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for the value of <see cref="WeatherFeedState" />
    /// </summary>
    public static class WeatherFeedStateValueConverter
    {
        /// <summary>
        /// Converts the given value to the corresponding enum value
        /// </summary>
        /// <param name="value">Value</param>
        public static WeatherFeedState FromString(string value)
        {
            // Case sensitive ordinal match; any other spelling falls through to the exception.
            if (value.Equals("ok"))
                return WeatherFeedState.Ok;

            if (value.Equals("stale"))
                return WeatherFeedState.Stale;

            if (value.Equals("pending"))
                return WeatherFeedState.Pending;

            if (value.Equals("off"))
                return WeatherFeedState.Off;

            // Strict form for callers that want a hard failure; the JSON converters use the
            // lenient form below.
            throw new NotImplementedException($"Could not convert value to type WeatherFeedState: '{value}'");
        }

        /// <summary>
        /// Converts the given value to the corresponding enum value
        /// </summary>
        /// <param name="value">Value</param>
        public static WeatherFeedState? FromStringOrDefault(string value)
        {
            if (value.Equals("ok"))
                return WeatherFeedState.Ok;

            if (value.Equals("stale"))
                return WeatherFeedState.Stale;

            if (value.Equals("pending"))
                return WeatherFeedState.Pending;

            if (value.Equals("off"))
                return WeatherFeedState.Off;

            // Unknown text gives null, which the JSON converters turn into JsonException.
            return null;
        }

        /// <summary>
        /// Converts the given enum value to its corresponding serializable value
        /// </summary>
        /// <param name="value">Value</param>
        public static string ToJsonValue(WeatherFeedState value)
        {
            if (value == WeatherFeedState.Ok)
                return "ok";

            if (value == WeatherFeedState.Stale)
                return "stale";

            if (value == WeatherFeedState.Pending)
                return "pending";

            if (value == WeatherFeedState.Off)
                return "off";

            // Reached only by an undefined numeric enum value; the four members each map to a
            // fixed string.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WeatherFeedState" />
    /// </summary>
    public class WeatherFeedStateJsonConverter : JsonConverter<WeatherFeedState>
    {
        /// <summary>
        /// Returns a WeatherFeedState from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override WeatherFeedState Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null cannot become a non-nullable state, so it fails the same way as an
            // unknown string.
            string? rawValue = reader.GetString();
            WeatherFeedState? result = rawValue == null
                ? null
                : WeatherFeedStateValueConverter.FromStringOrDefault(rawValue);
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the WeatherFeedState to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherFeedState"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, WeatherFeedState weatherFeedState, JsonSerializerOptions options)
        {
            writer.WriteStringValue(WeatherFeedStateValueConverter.ToJsonValue(weatherFeedState).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WeatherFeedState" />
    /// </summary>
    public class WeatherFeedStateNullableJsonConverter : JsonConverter<WeatherFeedState?>
    {
        /// <summary>
        /// Returns a WeatherFeedState from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override WeatherFeedState? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Checked first because a JSON null maps to a missing state, not to an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            WeatherFeedState? result = rawValue == null
                ? null
                : WeatherFeedStateValueConverter.FromStringOrDefault(rawValue);
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the WeatherFeedState to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherFeedState"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, WeatherFeedState? weatherFeedState, JsonSerializerOptions options)
        {
            // An absent state is written as an explicit JSON null.
            if (weatherFeedState == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(WeatherFeedStateValueConverter.ToJsonValue((WeatherFeedState)weatherFeedState).ToString());
        }
    }
}
