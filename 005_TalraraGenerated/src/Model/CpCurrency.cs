#nullable disable
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpCurrency
    /// </summary>
    public enum CpCurrency
    {
        /// <summary>
        /// Enum CpIqd for IQD
        /// </summary>
        CpIqd = 1,

        /// <summary>
        /// Enum CpUsd for USD
        /// </summary>
        CpUsd = 2
    }

    /// <summary>
    /// Converts <see cref="CpCurrency"/> to and from its JSON value
    /// </summary>
    public static class CpCurrencyValueConverter
    {
        /// <summary>
        /// Converts the <see cref="CpCurrency"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>JSON value</returns>
        public static string ToJsonValue(CpCurrency value)
        {
            // The wire codes are the upper-case ISO codes, not the member names; renaming a member
            // does not change the JSON.
            if (value == CpCurrency.CpIqd)
                return "IQD";
            if (value == CpCurrency.CpUsd)
                return "USD";
            // Reached only for a value outside the two members, such as a cast integer.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Parses a <see cref="CpCurrency"/> from its json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The currency</returns>
        public static CpCurrency FromString(string value)
        {
            // Matching is exact and case-sensitive, so "iqd" or " USD" throws; a null value throws
            // NullReferenceException before any comparison.
            if (value.Equals("IQD"))
                return CpCurrency.CpIqd;
            if (value.Equals("USD"))
                return CpCurrency.CpUsd;
            throw new NotImplementedException("Could not convert value to type CpCurrency: '" + value + "'");
        }

        /// <summary>
        /// Parses a <see cref="CpCurrency"/> from its json value, or returns null when unknown
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The currency, or null</returns>
        public static CpCurrency? FromStringOrDefault(string value)
        {
            // The same case-sensitive match as FromString, but an unknown code returns null
            // instead of throwing.
            if (value.Equals("IQD"))
                return CpCurrency.CpIqd;
            if (value.Equals("USD"))
                return CpCurrency.CpUsd;
            return null;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpCurrency" />
    /// </summary>
    public class CpCurrencyJsonConverter : JsonConverter<CpCurrency>
    {
        /// <summary>
        /// Returns a <see cref="CpCurrency"/> from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/>.</param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert.</param>
        /// <param name="options">An instance of <see cref="JsonSerializerOptions"/>.</param>
        /// <exception cref="JsonException"></exception>
        public override CpCurrency Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var enumString = reader.GetString();
            // A JSON null gives a null string here, and both null and an unknown code end in a
            // JsonException below.
            var enumValue = enumString != null ? CpCurrencyValueConverter.FromStringOrDefault(enumString) : default(CpCurrency?);

            if (enumValue != null)
                return (CpCurrency)enumValue;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="CpCurrency"/> as a JSON object.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="cpCurrency">The value.</param>
        /// <param name="options">An instance of <see cref="JsonSerializerOptions"/>.</param>
        public override void Write(Utf8JsonWriter writer, CpCurrency cpCurrency, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpCurrencyValueConverter.ToJsonValue(cpCurrency).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpCurrency" />
    /// </summary>
    public class CpCurrencyNullableJsonConverter : JsonConverter<CpCurrency?>
    {
        /// <summary>
        /// Returns a <see cref="CpCurrency"/> from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/>.</param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert.</param>
        /// <param name="options">An instance of <see cref="JsonSerializerOptions"/>.</param>
        /// <exception cref="JsonException"></exception>
        public override CpCurrency? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null maps to a null currency only in this nullable converter; the non-nullable
            // converter rejects it.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var enumString = reader.GetString();
            var enumValue = enumString != null ? CpCurrencyValueConverter.FromStringOrDefault(enumString) : default(CpCurrency?);

            if (enumValue != null)
                return (CpCurrency)enumValue;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="CpCurrency"/> as a JSON object.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="cpCurrency">The value.</param>
        /// <param name="options">An instance of <see cref="JsonSerializerOptions"/>.</param>
        public override void Write(Utf8JsonWriter writer, CpCurrency? cpCurrency, JsonSerializerOptions options)
        {
            if (cpCurrency == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpCurrencyValueConverter.ToJsonValue((CpCurrency)cpCurrency).ToString());
        }
    }
}
