/*
 * Reads and writes a nullable FormulaKey as a JSON string or JSON null, delegating name lookup to
 * FormulaKeyValueConverter.
 */
using System;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Linq;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="FormulaKey" />
    /// </summary>
    public class FormulaKeyNullableJsonConverter : JsonConverter<FormulaKey?>
    {
        /// <summary>
        /// Returns a <see cref="FormulaKey" /> from the Json object
        /// </summary>
        public override FormulaKey? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is handled before GetString so that a JSON null becomes a null FormulaKey
            // instead of an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;
            var rawValue = reader.GetString() ?? throw new JsonException();
            var value = rawValue == null 
                ? default(FormulaKey?) 
                : FormulaKeyValueConverter.FromStringOrDefault(rawValue);

            // Only the seven names known to FormulaKeyValueConverter pass. Other text, such as
            // "Volume" with a capital, yields null and then a JsonException.
            if (value != null)
                 return (FormulaKey)value;

            throw new JsonException();
        }

        ///// <summary>
        ///// Writes the <see cref="FormulaKey" />
        ///// </summary>
        public override void Write(Utf8JsonWriter writer, FormulaKey? formulaKey, JsonSerializerOptions options)
        {
            // A null value is written as JSON null, the counterpart of the null check in Read.
            if (formulaKey == null)
              writer.WriteNullValue();
            else
              writer.WriteStringValue(FormulaKeyValueConverter.ToJsonValue((FormulaKey)formulaKey).ToString());
        }
    }
}
