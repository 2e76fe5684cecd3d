using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type MixMethod
    /// </summary>
    public class MixMethodJsonConverter : JsonConverter<MixMethod>
    {
        /// <summary>
        /// Returns a MixMethod from the Json object
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The serializer options.</param>
        /// <returns></returns>
        public override MixMethod Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException when the token is not a string or null,
            // so a number here fails before the null check.
            var value = reader.GetString();
            // A JSON null and an unknown method string both end in JsonException; neither maps to
            // a default member.
            return value != null ? MixMethodValueConverter.FromStringOrDefault(value) ?? throw new JsonException() : throw new JsonException();
        }

        /// <summary>
        /// Writes a MixMethod as a Json object.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="mixMethod">The enum.</param>
        /// <param name="options">The serializer options.</param>
        public override void Write(
            Utf8JsonWriter writer,
            MixMethod mixMethod,
            JsonSerializerOptions options)
        {
            // ToJsonValue throws for undefined enum values, so writing an out-of-range cast fails
            // instead of emitting a number.
            writer.WriteStringValue(MixMethodValueConverter.ToJsonValue(mixMethod).ToString());
        }
    }
}
