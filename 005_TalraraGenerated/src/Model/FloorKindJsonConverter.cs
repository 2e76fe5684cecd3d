using System;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Linq;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="FloorKind" />
    /// </summary>
    public class FloorKindJsonConverter : JsonConverter<FloorKind>
    {
        /// <summary>
        /// Returns a <see cref="FloorKind" /> from the Json object
        /// </summary>
        public override FloorKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null gives a null string here and ends in the JsonException below, since
            // FloorKind is not nullable.
            var rawValue = reader.GetString();
            var value = rawValue == null 
                ? default(FloorKind?) 
                : FloorKindValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                 return (FloorKind)value;

            // Unknown or differently cased strings also end here.
            throw new JsonException();
        }

        ///// <summary>
        ///// Writes the <see cref="FloorKind" />
        ///// </summary>
        public override void Write(Utf8JsonWriter writer, FloorKind floorKind, JsonSerializerOptions options)
        {
            // Throws through ToJsonValue for an enum value with no string form.
            writer.WriteStringValue(FloorKindValueConverter.ToJsonValue(floorKind).ToString());
        }
    }
}
