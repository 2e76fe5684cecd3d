using Talrara.Generated.Client;
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Weather category recorded for the work day.           PWA sends one of these tokens; server retains the display digest on the saved log..
    /// </summary>
    /// <value>Weather category recorded for the work day.           PWA sends one of these tokens; server retains the display digest on the saved log..</value>
    public enum DailyWeather
    {
        /// <summary>
        /// Enum Clear for value: clear
        /// </summary>
        Clear = 1,

        /// <summary>
        /// Enum Cloudy for value: cloudy
        /// </summary>
        Cloudy = 2,

        /// <summary>
        /// Enum Rain for value: rain
        /// </summary>
        Rain = 3,

        /// <summary>
        /// Enum Dust for value: dust
        /// </summary>
        Dust = 4,

        /// <summary>
        /// Enum ExtremeHeat for value: extreme-heat
        /// </summary>
        ExtremeHeat = 5
    }

    /// <summary>
    /// Converts <see cref="DailyWeather"/> to and from its JSON representation.
    /// </summary>
    public class DailyWeatherJsonConverter : JsonConverter<DailyWeather>
    {
        /// <summary>
        /// Returns a <see cref="DailyWeather"/> from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DailyWeather Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException for a number token, so a numeric weather
            // value fails before the match below.
            var value = reader.GetString();

            // Matching is exact and case-sensitive: "Rain" or " rain" gives null and then throws
            // JsonException.
            if (value is not null && DailyWeatherValueConverter.FromStringOrDefault(value) is DailyWeather result)
                return result;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="DailyWeather"/> as Json.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyWeather"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, DailyWeather dailyWeather, JsonSerializerOptions options)
        {
            // Enum values outside 1 to 5, such as a default 0, throw NotImplementedException from
            // ToJsonValue.
            writer.WriteStringValue(DailyWeatherValueConverter.ToJsonValue(dailyWeather).ToString());
        }
    }

    /// <summary>
    /// Converts <see cref="DailyWeather"/> to and from its JSON representation.
    /// </summary>
    public class DailyWeatherNullableJsonConverter : JsonConverter<DailyWeather?>
    {
        /// <summary>
        /// Returns a <see cref="DailyWeather"/> from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DailyWeather? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is allowed only in the nullable converter; the plain one would fail on
            // it in GetString.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var value = reader.GetString();

            if (value is not null && DailyWeatherValueConverter.FromStringOrDefault(value) is DailyWeather result)
                return result;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="DailyWeather"/> as Json.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyWeather"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, DailyWeather? dailyWeather, JsonSerializerOptions options)
        {
            // A null enum writes a JSON null rather than omitting the property.
            if (dailyWeather == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(DailyWeatherValueConverter.ToJsonValue((DailyWeather)dailyWeather).ToString());
        }
    }

    /// <summary>
    /// Converts to and from the JSON value
    /// </summary>
    public static class DailyWeatherValueConverter
    {
        /// <summary>
        /// Parses a given value and returns the enum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DailyWeather FromString(string value)
        {
            // Exact ordinal comparison; any other spelling or casing throws
            // NotImplementedException rather than returning a default.
            if (value.Equals("clear"))
                return DailyWeather.Clear;

            if (value.Equals("cloudy"))
                return DailyWeather.Cloudy;

            if (value.Equals("rain"))
                return DailyWeather.Rain;

            if (value.Equals("dust"))
                return DailyWeather.Dust;

            if (value.Equals("extreme-heat"))
                return DailyWeather.ExtremeHeat;

            // This is thrown for any unknown token, so callers wanting null on failure use
            // FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type DailyWeather: '{value}'");
        }

        /// <summary>
        /// Parses a given value and returns the enum or null if not found
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DailyWeather? FromStringOrDefault(string value)
        {
            // Same tokens and order as FromString, but an unknown token returns null; the JSON
            // converters depend on that null to throw JsonException.
            if (value.Equals("clear"))
                return DailyWeather.Clear;

            if (value.Equals("cloudy"))
                return DailyWeather.Cloudy;

            if (value.Equals("rain"))
                return DailyWeather.Rain;

            if (value.Equals("dust"))
                return DailyWeather.Dust;

            if (value.Equals("extreme-heat"))
                return DailyWeather.ExtremeHeat;

            return null;
        }

        /// <summary>
        /// Converts the enum to a JSON value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(DailyWeather value)
        {
            // Must stay the exact inverse of FromString; the hyphen in "extreme-heat" is part of
            // the wire token.
            if (value == DailyWeather.Clear)
                return "clear";

            if (value == DailyWeather.Cloudy)
                return "cloudy";

            if (value == DailyWeather.Rain)
                return "rain";

            if (value == DailyWeather.Dust)
                return "dust";

            if (value == DailyWeather.ExtremeHeat)
                return "extreme-heat";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
