#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="AttachmentKind"/> to and from the JSON value
    /// </summary>
    public static class AttachmentKindValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="AttachmentKind"/>
        /// </summary>
        public static AttachmentKind FromString(string value)
        {
            if (value.Equals("photo"))
                return AttachmentKind.Photo;

            if (value.Equals("voice"))
                return AttachmentKind.Voice;

            throw new NotImplementedException($"Could not convert value to type AttachmentKind: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="AttachmentKind"/>, or null when unknown
        /// </summary>
        public static AttachmentKind? FromStringOrDefault(string value)
        {
            if (value.Equals("photo"))
                return AttachmentKind.Photo;

            if (value.Equals("voice"))
                return AttachmentKind.Voice;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="AttachmentKind"/> to the json value
        /// </summary>
        public static string ToJsonValue(AttachmentKind value)
        {
            if (value == AttachmentKind.Photo)
                return "photo";

            if (value == AttachmentKind.Voice)
                return "voice";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="AttachmentKind"/>
    /// </summary>
    public class AttachmentKindJsonConverter : JsonConverter<AttachmentKind>
    {
        /// <summary>
        /// Returns a AttachmentKind from the Json object
        /// </summary>
        public override AttachmentKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                throw new JsonException();

            return AttachmentKindValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the AttachmentKind to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, AttachmentKind value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(AttachmentKindValueConverter.ToJsonValue(value));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="AttachmentKind"/>
    /// </summary>
    public class AttachmentKindNullableJsonConverter : JsonConverter<AttachmentKind?>
    {
        /// <summary>
        /// Returns a AttachmentKind from the Json object
        /// </summary>
        public override AttachmentKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                return null;

            return AttachmentKindValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the AttachmentKind to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, AttachmentKind? value, JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(AttachmentKindValueConverter.ToJsonValue(value.Value));
        }
    }

}
