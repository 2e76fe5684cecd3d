/*
 * Converts a nullable BoqFilter, mapping JSON null to null and back, and otherwise deferring to
 * BoqFilterValueConverter for the string form.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BoqFilter?" />
    /// </summary>
    public class BoqFilterNullableJsonConverter : JsonConverter<BoqFilter?>
    {
        /// <summary>
        /// Deserializes json to <see cref="BoqFilter?" />
        /// </summary>
        public override BoqFilter? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Handled first because GetString on a null token would return null and fall into the
            // JsonException branch below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var rawValue = reader.GetString();

            // Unknown or differently cased text gets null from FromStringOrDefault and so a
            // JsonException.
            if (rawValue != null && BoqFilterValueConverter.FromStringOrDefault(rawValue) is BoqFilter result)
                return result;
            else
                throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="BoqFilter?" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, BoqFilter? boqFilter, JsonSerializerOptions options)
        {
            // A null filter becomes a JSON null value instead of a string.
            if (boqFilter != null)
                writer.WriteStringValue(BoqFilterValueConverter.ToJsonValue(boqFilter.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
