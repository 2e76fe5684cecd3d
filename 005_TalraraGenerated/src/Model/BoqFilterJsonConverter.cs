using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BoqFilter" />
    /// </summary>
    public class BoqFilterJsonConverter : JsonConverter<BoqFilter>
    {
        /// <summary>
        /// Deserializes json to <see cref="BoqFilter" />
        /// </summary>
        public override BoqFilter Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the token is not a string or null, such as a number.
            var rawValue = reader.GetString();

            // Both a JSON null and an unknown string end in JsonException; this converter never
            // returns a default.
            if (rawValue != null && BoqFilterValueConverter.FromStringOrDefault(rawValue) is BoqFilter result)
                return result;
            else
                throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="BoqFilter" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, BoqFilter boqFilter, JsonSerializerOptions options)
        {
            // Values outside the known members throw from ToJsonValue.
            writer.WriteStringValue(BoqFilterValueConverter.ToJsonValue(boqFilter).ToString());
        }
    }
}
