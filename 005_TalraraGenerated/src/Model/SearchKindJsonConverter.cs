using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SearchKind" />
    /// </summary>
    public class SearchKindJsonConverter : JsonConverter<SearchKind>
    {
        /// <summary>
        /// Returns the SearchKind from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SearchKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws when the token is not a string or null, so a numeric kind is
            // rejected before any lookup.
            var enumString = reader.GetString();
            var value = enumString is null ? null : SearchKindValueConverter.FromStringOrDefault(enumString);
            if (value != null)
                return value.Value;

            // Both a JSON null and an unrecognised string end here, because this converter is for
            // the non-nullable type.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the SearchKind to the Json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="searchKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SearchKind searchKind, JsonSerializerOptions options)
        {
            // Only the mapped lowercase names are written; an undefined value throws inside
            // ToJsonValue.
            writer.WriteStringValue(SearchKindValueConverter.ToJsonValue(searchKind).ToString());
        }
    }
}
