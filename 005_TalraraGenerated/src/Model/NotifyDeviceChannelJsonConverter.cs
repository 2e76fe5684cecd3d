using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for enum <see cref="NotifyDeviceChannel"/>
    /// </summary>
    public class NotifyDeviceChannelJsonConverter : JsonConverter<NotifyDeviceChannel>
    {
        /// <summary>
        /// Returns a <see cref="NotifyDeviceChannel"/> from the Json object
        /// </summary>
        public override NotifyDeviceChannel Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token such as a number, and it returns null for a
            // JSON null, which fails the check below.
            string? rawValue = reader.GetString();

            // Both a null and an unknown string end in JsonException, so the caller sees an
            // ordinary serialization error.
            if (rawValue != null && NotifyDeviceChannelValueConverter.FromStringOrDefault(rawValue) is NotifyDeviceChannel value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="NotifyDeviceChannel"/> as a Json object
        /// </summary>
        public override void Write(Utf8JsonWriter writer, NotifyDeviceChannel notifyDeviceChannel, JsonSerializerOptions options)
        {
            writer.WriteStringValue($"{NotifyDeviceChannelValueConverter.ToJsonValue(notifyDeviceChannel)}");
        }
    }

    /// <summary>
    /// A Json converter for nullable enum <see cref="NotifyDeviceChannel"/>
    /// </summary>
    public class NotifyDeviceChannelNullableJsonConverter : JsonConverter<NotifyDeviceChannel?>
    {
        /// <summary>
        /// Returns a <see cref="NotifyDeviceChannel"/> from the Json object
        /// </summary>
        public override NotifyDeviceChannel? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null is handled before GetString, so the nullable form accepts null while the
            // plain converter above rejects it.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            if (rawValue != null && NotifyDeviceChannelValueConverter.FromStringOrDefault(rawValue) is NotifyDeviceChannel value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="NotifyDeviceChannel"/> as a Json object
        /// </summary>
        public override void Write(Utf8JsonWriter writer, NotifyDeviceChannel? notifyDeviceChannel, JsonSerializerOptions options)
        {
            // A null channel is written as JSON null; otherwise the value goes through the same
            // string mapping as the plain converter.
            if (notifyDeviceChannel is NotifyDeviceChannel notifyDeviceChannelRaw)
                writer.WriteStringValue($"{NotifyDeviceChannelValueConverter.ToJsonValue(notifyDeviceChannelRaw)}");
            else
                writer.WriteNullValue();
        }
    }
}
