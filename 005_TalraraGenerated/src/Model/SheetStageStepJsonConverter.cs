using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SheetStageStep"/>
    /// </summary>
    public class SheetStageStepJsonConverter : JsonConverter<SheetStageStep>
    {
        /// <summary>
        /// Returns a <see cref="SheetStageStep"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override SheetStageStep Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the token is not a string or null, so numbers fail before the
            // lookup.
            string? rawValue = reader.GetString();

            // A JSON null or an unrecognised string both end as null and are rejected below.
            SheetStageStep? result = rawValue == null ? null : SheetStageStepValueConverter.FromStringOrDefault(rawValue!);

            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the <see cref="SheetStageStep"/> as a json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetStageStep"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SheetStageStep sheetStageStep, JsonSerializerOptions options)
        {
            writer.WriteStringValue(SheetStageStepValueConverter.ToJsonValue(sheetStageStep).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SheetStageStep"/>
    /// </summary>
    public class SheetStageStepNullableJsonConverter : JsonConverter<SheetStageStep?>
    {
        /// <summary>
        /// Returns a <see cref="SheetStageStep"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override SheetStageStep? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null maps to a null step; only a non-null token must match a known name.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            SheetStageStep? result = rawValue == null ? null : SheetStageStepValueConverter.FromStringOrDefault(rawValue!);

            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the <see cref="SheetStageStep"/> as a json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetStageStep"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SheetStageStep? sheetStageStep, JsonSerializerOptions options)
        {
            // Null is written as a JSON null rather than being dropped.
            if (sheetStageStep == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(SheetStageStepValueConverter.ToJsonValue(sheetStageStep.Value).ToString());
        }
    }
}
