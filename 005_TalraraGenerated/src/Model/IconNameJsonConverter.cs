#pragma warning disable CS1591

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines IconName
    /// </summary>
    public class IconNameJsonConverter : JsonConverter<IconName>
    {
        /// <summary>
        /// Returns a IconName from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override IconName Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token, such as a number, makes GetString throw
            // InvalidOperationException instead of a JsonException.
            string? rawValue = reader.GetString();

            // Both a JSON null and an unknown name throw, so this converter always yields one of
            // the seven members.
            return (rawValue == null ? null : IconNameValueConverter.FromStringOrDefault(rawValue)) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the IconName to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="iconName"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, IconName iconName, JsonSerializerOptions options)
        {
            writer.WriteStringValue(IconNameValueConverter.ToJsonValue(iconName).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IconName" />
    /// </summary>
    public class IconNameNullableJsonConverter : JsonConverter<IconName?>
    {
        /// <summary>
        /// Returns a IconName from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override IconName? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // An explicit JSON null becomes null for the nullable type. Unrecognised names still
            // throw.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            return (rawValue == null ? null : IconNameValueConverter.FromStringOrDefault(rawValue)) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the IconName to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="iconName"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, IconName? iconName, JsonSerializerOptions options)
        {
            // A null value writes a JSON null and skips ToJsonValue.
            if (iconName == null)
                writer.WriteNullValue();
            else 
                writer.WriteStringValue(IconNameValueConverter.ToJsonValue((IconName)iconName).ToString());
        }
    }
}


#pragma warning restore CS1591
