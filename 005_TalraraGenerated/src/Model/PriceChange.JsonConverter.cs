using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable enable

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PriceChange"/>
    /// </summary>
    public class PriceChangeJsonConverter : JsonConverter<PriceChange>
    {
        /// <summary>
        /// Returns a PriceChange from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override PriceChange Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Any token that GetString cannot read as a string makes it throw before the lookup
            // runs.
            string? enumString = reader.GetString();
            // An unknown string becomes null here and is then turned into a JsonException. This
            // avoids the NotImplementedException that FromString throws.
            PriceChange? value = enumString == null ? null : PriceChangeValueConverter.FromStringOrDefault(enumString);
            if (value == null)
                throw new JsonException();

            return (PriceChange) value;
        }

        /// <summary>
        /// Writes the PriceChange to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceChange"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, PriceChange priceChange, JsonSerializerOptions options)
        {
            writer.WriteStringValue(PriceChangeValueConverter.ToJsonValue(priceChange).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PriceChange"/>
    /// </summary>
    public class PriceChangeNullableJsonConverter : JsonConverter<PriceChange?>
    {
        /// <summary>
        /// Returns a PriceChange from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override PriceChange? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null maps to a null PriceChange. Every other token goes through the same strict
            // lookup as the non-nullable converter.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? enumString = reader.GetString();
            PriceChange? value = enumString == null ? null : PriceChangeValueConverter.FromStringOrDefault(enumString);
            if (value == null)
                throw new JsonException();

            return (PriceChange) value;
        }

        /// <summary>
        /// Writes the PriceChange to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceChange"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, PriceChange? priceChange, JsonSerializerOptions options)
        {
            // A null value is written as JSON null, never as an empty string.
            if (priceChange == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(PriceChangeValueConverter.ToJsonValue(priceChange.Value).ToString());
        }
    }

    /// <summary>
    /// Converts <see cref="PriceChange"/> to and from the JSON value
    /// </summary>
    public static class PriceChangeValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="PriceChange"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static PriceChange FromString(string value)
        {
            // String matching is ordinal and case-sensitive, so "Added" does not match and falls
            // through to the exception.
            if (value.Equals("added"))
                return PriceChange.Added;

            if (value.Equals("changed"))
                return PriceChange.Changed;

            if (value.Equals("archived"))
                return PriceChange.Archived;

            throw new NotImplementedException($"Could not convert value to type PriceChange: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="PriceChange"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static PriceChange? FromStringOrDefault(string value)
        {
            // This has the same mapping as FromString, but returns null instead of throwing, which
            // lets JSON readers report a JsonException.
            if (value.Equals("added"))
                return PriceChange.Added;

            if (value.Equals("changed"))
                return PriceChange.Changed;

            if (value.Equals("archived"))
                return PriceChange.Archived;

            return null;
        }

        /// <summary>
        /// Converts a <see cref="PriceChange"/> to its JSON value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(PriceChange value)
        {
            if (value == PriceChange.Added)
                return "added";

            if (value == PriceChange.Changed)
                return "changed";

            if (value == PriceChange.Archived)
                return "archived";

            // This is reached only by a value outside the three named members, for example one
            // made by casting an integer.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
