using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SheetStatus"/>
    /// </summary>
    public class SheetStatusJsonConverter : JsonConverter<SheetStatus>
    {
        /// <summary>
        /// Returns a <see cref="SheetStatus"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override SheetStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw before any lookup.
            string? rawValue = reader.GetString();

            // Both a JSON null and an unknown name become null and fail with JsonException.
            SheetStatus? result = rawValue == null ? null : SheetStatusValueConverter.FromStringOrDefault(rawValue!);

            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the <see cref="SheetStatus"/> as a json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SheetStatus sheetStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(SheetStatusValueConverter.ToJsonValue(sheetStatus).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SheetStatus"/>
    /// </summary>
    public class SheetStatusNullableJsonConverter : JsonConverter<SheetStatus?>
    {
        /// <summary>
        /// Returns a <see cref="SheetStatus"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override SheetStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null is accepted here and gives a null status.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            SheetStatus? result = rawValue == null ? null : SheetStatusValueConverter.FromStringOrDefault(rawValue!);

            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the <see cref="SheetStatus"/> as a json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SheetStatus? sheetStatus, JsonSerializerOptions options)
        {
            // A null status is written as a JSON null.
            if (sheetStatus == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(SheetStatusValueConverter.ToJsonValue(sheetStatus.Value).ToString());
        }
    }
}
