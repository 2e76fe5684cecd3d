using System;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Linq;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="FormulaKey" />
    /// </summary>
    public class FormulaKeyJsonConverter : JsonConverter<FormulaKey>
    {
        /// <summary>
        /// Returns a <see cref="FormulaKey" /> from the Json object
        /// </summary>
        public override FormulaKey Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null gives a null string and ends in the JsonException below.
            var rawValue = reader.GetString();
            var value = rawValue == null 
                ? default(FormulaKey?) 
                : FormulaKeyValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                 return (FormulaKey)value;

            // Unknown or differently cased strings also end here.
            throw new JsonException();
        }

        ///// <summary>
        ///// Writes the <see cref="FormulaKey" />
        ///// </summary>
        public override void Write(Utf8JsonWriter writer, FormulaKey formulaKey, JsonSerializerOptions options)
        {
            // Throws through ToJsonValue for an enum value with no string form.
            writer.WriteStringValue(FormulaKeyValueConverter.ToJsonValue(formulaKey).ToString());
        }
    }
}
