using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SheetAction" />
    /// </summary>
    public class SheetActionNullableJsonConverter : JsonConverter<SheetAction?>
    {
        /// <summary>
        /// Returns a SheetAction from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override SheetAction? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null maps to a null SheetAction rather than an error, which is what makes
            // this the nullable converter.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            // A string that FromStringOrDefault does not recognise gives null here, and so does a
            // non-string token whose GetString returns null.
            SheetAction? sheetActionRawValue = reader.GetString() is string stringValue ? SheetActionValueConverter.FromStringOrDefault(stringValue) : null;
            // Unknown or non-string values are rejected instead of being read as null, so only a
            // literal JSON null yields null.
            if (sheetActionRawValue == null)
                throw new JsonException();
            
            return sheetActionRawValue.Value;
        }

        /// <summary>
        /// Writes the SheetAction to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetAction"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SheetAction? sheetAction, JsonSerializerOptions options)
        {
            // A null action is written as JSON null, so it round-trips through Read as null.
            if (sheetAction != null)
                writer.WriteStringValue(SheetActionValueConverter.ToJsonValue(sheetAction.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
