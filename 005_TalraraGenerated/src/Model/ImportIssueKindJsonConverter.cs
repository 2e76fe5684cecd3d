using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ImportIssueKind" />
    /// </summary>
    public class ImportIssueKindJsonConverter : JsonConverter<ImportIssueKind>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportIssueKind" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns><see cref="ImportIssueKind" /></returns>
        public override ImportIssueKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token, so a numeric kind is rejected.
            string? rawValue = reader.GetString();
            // A JSON null maps to null and then to the JsonException below, because there is no
            // value to return for it.
            var enumValue = rawValue == null ? (ImportIssueKind?)null : ImportIssueKindValueConverter.FromStringOrDefault(rawValue);
        
            if (enumValue != null)
                return (ImportIssueKind)enumValue;
        
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ImportIssueKind" />.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importIssueKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ImportIssueKind importIssueKind, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ImportIssueKindValueConverter.ToJsonValue(importIssueKind).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ImportIssueKind" />
    /// </summary>
    public class ImportIssueKindNullableJsonConverter : JsonConverter<ImportIssueKind?>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportIssueKind" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns><see cref="ImportIssueKind" /></returns>
        public override ImportIssueKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is checked before GetString so that a JSON null reads as a null value.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            var enumValue = rawValue == null ? (ImportIssueKind?)null : ImportIssueKindValueConverter.FromStringOrDefault(rawValue);
            
            if (enumValue != null)
                return (ImportIssueKind)enumValue;
        
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ImportIssueKind" />.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importIssueKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ImportIssueKind? importIssueKind, JsonSerializerOptions options)
        {
            // Null is written as JSON null rather than being skipped.
            if (importIssueKind == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(ImportIssueKindValueConverter.ToJsonValue((ImportIssueKind)importIssueKind).ToString());
        }
    }
}
