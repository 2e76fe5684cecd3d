using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ConflictKeep" />
    /// </summary>
    public class ConflictKeepJsonConverter : JsonConverter<ConflictKeep>
    {
        /// <summary>
        /// Returns a ConflictKeep from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override ConflictKeep Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw; an unknown string gives null and fails
            // below.
            ConflictKeep? rawConflictKeep = reader.GetString()!is {} rawValue ? ConflictKeepValueConverter.FromStringOrDefault(rawValue) : default(ConflictKeep?);

            // Unknown values fail the read instead of falling back to a default side.
            if (rawConflictKeep == null)
                throw new JsonException();

            return (ConflictKeep)rawConflictKeep;
        }

        /// <summary>
        /// Writes the ConflictKeep to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="conflictKeep">The <see cref="ConflictKeep" /> to convert.</param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, ConflictKeep conflictKeep, JsonSerializerOptions options)
        {
            // Always writes the lowercase wire spelling, never the enum member name.
            writer.WriteStringValue(ConflictKeepValueConverter.ToJsonValue(conflictKeep).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ConflictKeep" />
    /// </summary>
    public class ConflictKeepNullableJsonConverter : JsonConverter<ConflictKeep?>
    {
        /// <summary>
        /// Returns a ConflictKeep from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override ConflictKeep? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null maps to a null value; only this nullable form accepts it.
            if (reader.TokenType == JsonTokenType.Null)
                return null;
            
            ConflictKeep? rawConflictKeep = reader.GetString()!is {} rawValue ? ConflictKeepValueConverter.FromStringOrDefault(rawValue) : default(ConflictKeep?);

            if (rawConflictKeep == null)
                throw new JsonException();

            
            return (ConflictKeep)rawConflictKeep;
        }

        /// <summary>
        /// Writes the ConflictKeep to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="conflictKeep">The <see cref="ConflictKeep" /> to convert.</param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, ConflictKeep? conflictKeep, JsonSerializerOptions options)
        {
            // A missing value is written as an explicit JSON null, not left out.
            if (conflictKeep.HasValue)
                writer.WriteStringValue(ConflictKeepValueConverter.ToJsonValue((ConflictKeep)conflictKeep).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
