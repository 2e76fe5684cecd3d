using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for nullable type <see cref="SearchScope" />
    /// </summary>
    public class SearchScopeNullableJsonConverter : JsonConverter<SearchScope?>
    {
        /// <summary>
        /// Returns the SearchScope from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SearchScope? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is a valid result for the nullable type, so it is returned before any
            // string lookup.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var enumString = reader.GetString();
            var value = enumString is null ? null : SearchScopeValueConverter.FromStringOrDefault(enumString);
            if (value != null)
                return value.Value;

            // An unrecognised non-null string is rejected rather than mapped to null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the SearchScope to the Json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="searchScope"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SearchScope? searchScope, JsonSerializerOptions options)
        {
            // Null is written as a JSON null token; any other value is written as its mapped
            // string.
            if (searchScope != null)
            {
                writer.WriteStringValue(SearchScopeValueConverter.ToJsonValue((SearchScope)searchScope).ToString());
                return;
            }

            writer.WriteNullValue();
        }
    }
}
