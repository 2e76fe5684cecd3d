using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="QuoteScope"/>
    /// </summary>
    public class QuoteScopeJsonConverter : JsonConverter<QuoteScope>
    {
        /// <summary>
        /// Returns a <see cref="QuoteScope"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override QuoteScope Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws when the token is not a string or null, so a numeric JSON value
            // fails before any lookup.
            var enumString = reader.GetString();

            // A null token and unknown text both fall through to the JsonException, so this
            // non-nullable converter never produces a default scope.
            if ((enumString == null ? null : QuoteScopeValueConverter.FromStringOrDefault(enumString)) is QuoteScope value)
                return value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="QuoteScope"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="quoteScope"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, QuoteScope quoteScope, JsonSerializerOptions options) =>
            writer.WriteStringValue(QuoteScopeValueConverter.ToJsonValue(quoteScope).ToString());
    }
}
