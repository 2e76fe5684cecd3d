#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="MixMethod?" />
    /// </summary>
    public class MixMethodNullableJsonConverter : JsonConverter<MixMethod?>
    {
        /// <summary>
        /// Returns a MixMethod? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override MixMethod? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null token maps straight to a null MixMethod, so null never reaches the
            // string lookup below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            // GetString throws InvalidOperationException if the token is a number, boolean or
            // object, so only string or null tokens are accepted here.
            var rawValue = reader.GetString();
            var unboxedValue = rawValue != null ? Model.MixMethodValueConverter.FromStringOrDefault(rawValue) : (MixMethod?)null;

            // An unrecognised string gives null from FromStringOrDefault, which ends in a
            // JsonException rather than a silent default value.
            if (unboxedValue != null)
                return (MixMethod)unboxedValue;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the MixMethod? to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixMethod"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, MixMethod? mixMethod, JsonSerializerOptions options)
        {
            // Null is written as a JSON null, so a null read back gives null again and the round
            // trip holds.
            if (mixMethod == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(Model.MixMethodValueConverter.ToJsonValue(mixMethod.Value).ToString());
        }
    }
}
