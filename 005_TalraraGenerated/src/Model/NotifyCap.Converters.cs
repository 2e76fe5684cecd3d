using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="NotifyCap"/> to and from its value
    /// </summary>
    public static class NotifyCapValueConverter
    {
        /// <summary>
        /// Parses a json value to <see cref="NotifyCap"/>
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns>enum value</returns>
        public static NotifyCap FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Weather" is not accepted.
            if (value.Equals("weather"))
                return NotifyCap.Weather;

            if (value.Equals("costplus"))
                return NotifyCap.Costplus;

            // An unknown value throws rather than returning a default, unlike FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type NotifyCap: '{value}'");
        }

        /// <summary>
        /// Parses a json value to <see cref="NotifyCap"/>, or null if the value is unknown
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>enum value, or null</returns>
        public static NotifyCap? FromStringOrDefault(string value)
        {
            // Same mapping as FromString, but unknown values give null so callers can choose their
            // own error.
            if (value.Equals("weather"))
                return NotifyCap.Weather;

            if (value.Equals("costplus"))
                return NotifyCap.Costplus;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="NotifyCap"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns>JSON value</returns>
        public static string ToJsonValue(NotifyCap value)
        {
            if (value == NotifyCap.Weather)
                return "weather";
            if (value == NotifyCap.Costplus)
                return "costplus";

            // Reached only by a numeric value cast into NotifyCap that has no name here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="NotifyCap"/>
    /// </summary>
    public class NotifyCapJsonConverter : JsonConverter<NotifyCap>
    {
        /// <summary>
        /// Returns a <see cref="NotifyCap"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override NotifyCap Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws for a non-string token such as a number.
            string? rawValue = reader.GetString();


            // A null string and an unknown string both end in the JsonException below, since this
            // converter has no null result.
            NotifyCap? value = rawValue == null
                ? default
                : NotifyCapValueConverter.FromStringOrDefault(rawValue);
            if (value != null)
                return (NotifyCap)value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyCap"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, NotifyCap notifyCap, JsonSerializerOptions options)
        {
            // Enum values with no JSON mapping throw NotImplementedException here.
            writer.WriteStringValue(NotifyCapValueConverter.ToJsonValue(notifyCap).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Nullable{NotifyCap}"/>
    /// </summary>
    public class NotifyCapNullableJsonConverter : JsonConverter<NotifyCap?>
    {
        /// <summary>
        /// Returns a <see cref="Nullable{NotifyCap}"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override NotifyCap? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only the nullable converter turns a JSON null into null; the non-nullable one
            // rejects it.
            if (reader.TokenType == JsonTokenType.Null)
                return null;
            string? rawValue = reader.GetString();


            NotifyCap? value = rawValue == null
                ? default
                : NotifyCapValueConverter.FromStringOrDefault(rawValue);
            if (value != null)
                return (NotifyCap)value;

            // An unknown string is still an error, not null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyCap"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, NotifyCap? notifyCap, JsonSerializerOptions options)
        {
            // A null value is written as a JSON null token, so the property is never dropped.
            if (notifyCap != null)
                writer.WriteStringValue(NotifyCapValueConverter.ToJsonValue((NotifyCap)notifyCap).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
