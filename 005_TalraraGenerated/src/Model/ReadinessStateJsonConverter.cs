#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadinessState" />.
    /// </summary>
    public class ReadinessStateJsonConverter : JsonConverter<ReadinessState>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadinessState" />.
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The <see cref="Type" /> being converted.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override ReadinessState Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token throws from GetString; a JSON null passes it and fails on the
            // null test.
            string? rawValue = reader.GetString();

            // An unknown state string becomes JsonException, so parse errors have one exception
            // type.
            if (rawValue != null && ReadinessStateValueConverter.FromStringOrDefault(rawValue) is ReadinessState value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadinessState" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessState">The <see cref="ReadinessState" />.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override void Write(Utf8JsonWriter writer, ReadinessState readinessState, JsonSerializerOptions options)
        {
            // Writes "pass", "warn" or "block"; a value outside the enum throws instead of writing
            // a number.
            writer.WriteStringValue(ReadinessStateValueConverter.ToJsonValue(readinessState).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadinessState" />.
    /// </summary>
    public class ReadinessStateNullableJsonConverter : JsonConverter<ReadinessState?>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadinessState" />.
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The <see cref="Type" /> being converted.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override ReadinessState? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null maps to a null state; the model converters then reject it for required
            // fields.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            // A present but unrecognized string throws rather than being read as null.
            if (rawValue != null && ReadinessStateValueConverter.FromStringOrDefault(rawValue) is ReadinessState value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadinessState" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessState">The <see cref="ReadinessState" />.</param>
        /// <param name="options">The <see cref="JsonSerializerOptions" />.</param>
        public override void Write(Utf8JsonWriter writer, ReadinessState? readinessState, JsonSerializerOptions options)
        {
            // A null state is written as an explicit JSON null, not omitted.
            if (readinessState.HasValue)
                writer.WriteStringValue(ReadinessStateValueConverter.ToJsonValue(readinessState.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
