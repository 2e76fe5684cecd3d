using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SearchScope" />
    /// </summary>
    public class SearchScopeJsonConverter : JsonConverter<SearchScope>
    {
        /// <summary>
        /// Returns the SearchScope from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SearchScope Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw; a null token yields null and leads to the
            // JsonException.
            var enumString = reader.GetString();
            var value = enumString is null ? null : SearchScopeValueConverter.FromStringOrDefault(enumString);
            if (value != null)
                return value.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the SearchScope to the Json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="searchScope"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SearchScope searchScope, JsonSerializerOptions options)
        {
            // An undefined enum value throws inside ToJsonValue instead of writing a number.
            writer.WriteStringValue(SearchScopeValueConverter.ToJsonValue(searchScope).ToString());
        }
    }
}
