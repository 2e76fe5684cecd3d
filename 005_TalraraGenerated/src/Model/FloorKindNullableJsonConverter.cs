/*
 * Reads and writes a nullable FloorKind as a JSON string or JSON null, relying on
 * FloorKindValueConverter for the text of each member.
 */
using System;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Linq;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="FloorKind" />
    /// </summary>
    public class FloorKindNullableJsonConverter : JsonConverter<FloorKind?>
    {
        /// <summary>
        /// Returns a <see cref="FloorKind" /> from the Json object
        /// </summary>
        public override FloorKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is handled before GetString so that a JSON null becomes a null FloorKind
            // instead of an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;
            var rawValue = reader.GetString() ?? throw new JsonException();
            var value = rawValue == null 
                ? default(FloorKind?) 
                : FloorKindValueConverter.FromStringOrDefault(rawValue);

            // FromStringOrDefault returns null for any text other than the five known names,
            // matched case-sensitively, so "Roof" ends in a JsonException.
            if (value != null)
                 return (FloorKind)value;

            throw new JsonException();
        }

        ///// <summary>
        ///// Writes the <see cref="FloorKind" />
        ///// </summary>
        public override void Write(Utf8JsonWriter writer, FloorKind? floorKind, JsonSerializerOptions options)
        {
            if (floorKind == null)
              writer.WriteNullValue();
            else
              writer.WriteStringValue(FloorKindValueConverter.ToJsonValue((FloorKind)floorKind).ToString());
        }
    }
}
