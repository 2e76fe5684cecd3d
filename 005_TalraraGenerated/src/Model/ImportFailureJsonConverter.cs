using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ImportFailure" />
    /// </summary>
    public class ImportFailureJsonConverter : JsonConverter<ImportFailure>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportFailure" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns><see cref="ImportFailure" /></returns>
        public override ImportFailure Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token, so a numeric failure code is rejected before
            // lookup.
            string? rawValue = reader.GetString();
            // A JSON null maps to null here and ends in the JsonException below, because this
            // non-nullable converter has no value to return for it.
            var enumValue = rawValue == null ? (ImportFailure?)null : ImportFailureValueConverter.FromStringOrDefault(rawValue);
        
            if (enumValue != null)
                return (ImportFailure)enumValue;
        
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ImportFailure" />.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importFailure"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ImportFailure importFailure, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ImportFailureValueConverter.ToJsonValue(importFailure).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ImportFailure" />
    /// </summary>
    public class ImportFailureNullableJsonConverter : JsonConverter<ImportFailure?>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportFailure" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns><see cref="ImportFailure" /></returns>
        public override ImportFailure? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is handled before GetString so that a JSON null becomes a null value instead of
            // an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            var enumValue = rawValue == null ? (ImportFailure?)null : ImportFailureValueConverter.FromStringOrDefault(rawValue);
            
            if (enumValue != null)
                return (ImportFailure)enumValue;
        
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ImportFailure" />.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importFailure"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ImportFailure? importFailure, JsonSerializerOptions options)
        {
            // A null value is written as JSON null rather than being left out, so the property
            // stays present.
            if (importFailure == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(ImportFailureValueConverter.ToJsonValue((ImportFailure)importFailure).ToString());
        }
    }
}
