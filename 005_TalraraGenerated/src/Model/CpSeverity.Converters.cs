#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpSeverity"/>
    /// </summary>
    public class CpSeverityJsonConverter : JsonConverter<CpSeverity>
    {
        /// <summary>
        /// Returns a CpSeverity from the Json object
        /// </summary>
        public override CpSeverity Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                throw new JsonException();

            return CpSeverityValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the CpSeverity to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpSeverity value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpSeverityValueConverter.ToJsonValue(value));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpSeverity"/>
    /// </summary>
    public class CpSeverityNullableJsonConverter : JsonConverter<CpSeverity?>
    {
        /// <summary>
        /// Returns a CpSeverity from the Json object
        /// </summary>
        public override CpSeverity? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                return null;

            return CpSeverityValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the CpSeverity to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpSeverity? value, JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpSeverityValueConverter.ToJsonValue(value.Value));
        }
    }

}
