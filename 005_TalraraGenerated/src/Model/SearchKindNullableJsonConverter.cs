using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for nullable type <see cref="SearchKind" />
    /// </summary>
    public class SearchKindNullableJsonConverter : JsonConverter<SearchKind?>
    {
        /// <summary>
        /// Returns the SearchKind from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SearchKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A null token is checked first because null is a valid value for the nullable type;
            // without this check it would throw below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var enumString = reader.GetString();
            var value = enumString is null ? null : SearchKindValueConverter.FromStringOrDefault(enumString);
            if (value != null)
                return value.Value;

            // A string that no member matches still throws, so an unknown value is never read as
            // null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the SearchKind to the Json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="searchKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SearchKind? searchKind, JsonSerializerOptions options)
        {
            // A present value is written as its mapped string; only a missing value becomes a JSON
            // null.
            if (searchKind != null)
            {
                writer.WriteStringValue(SearchKindValueConverter.ToJsonValue((SearchKind)searchKind).ToString());
                return;
            }

            writer.WriteNullValue();
        }
    }
}
