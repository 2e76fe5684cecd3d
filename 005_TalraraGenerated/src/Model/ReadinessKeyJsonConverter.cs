#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadinessKey" />.
    /// </summary>
    public class ReadinessKeyJsonConverter : JsonConverter<ReadinessKey>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadinessKey" />.
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The <see cref="Type" /> being converted.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override ReadinessKey Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Throws InvalidOperationException if the token is not a string or null; a JSON null
            // reaches the check below and fails.
            string? rawValue = reader.GetString();

            // Unknown strings become JsonException rather than NotImplementedException, so callers
            // see an ordinary parse error.
            if (rawValue != null && ReadinessKeyValueConverter.FromStringOrDefault(rawValue) is ReadinessKey value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadinessKey" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessKey">The <see cref="ReadinessKey" />.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override void Write(Utf8JsonWriter writer, ReadinessKey readinessKey, JsonSerializerOptions options)
        {
            // Always writes one of the six wire strings; a value outside the enum throws from
            // ToJsonValue.
            writer.WriteStringValue(ReadinessKeyValueConverter.ToJsonValue(readinessKey).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadinessKey" />.
    /// </summary>
    public class ReadinessKeyNullableJsonConverter : JsonConverter<ReadinessKey?>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadinessKey" />.
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The <see cref="Type" /> being converted.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override ReadinessKey? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only this nullable form accepts JSON null; the non-nullable converter above rejects
            // it.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            // A present but unrecognized string is still an error, not null, so an unknown key is
            // never silently dropped.
            if (rawValue != null && ReadinessKeyValueConverter.FromStringOrDefault(rawValue) is ReadinessKey value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadinessKey" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessKey">The <see cref="ReadinessKey" />.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override void Write(Utf8JsonWriter writer, ReadinessKey? readinessKey, JsonSerializerOptions options)
        {
            // An absent value writes an explicit JSON null rather than omitting the property.
            if (readinessKey.HasValue)
                writer.WriteStringValue(ReadinessKeyValueConverter.ToJsonValue(readinessKey.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
