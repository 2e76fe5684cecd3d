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
    public class QuoteScopeNullableJsonConverter : JsonConverter<QuoteScope?>
    {
        /// <summary>
        /// Returns a <see cref="QuoteScope"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override QuoteScope? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The null token is handled first because GetString on null would return null and then
            // be treated as an error below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var enumString = reader.GetString();
            
            // Unknown text still throws, so only an explicit null maps to a null scope.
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
        public override void Write(Utf8JsonWriter writer, QuoteScope? quoteScope, JsonSerializerOptions options)
        {
            // A null scope is written as JSON null rather than being omitted, so the property name
            // is always emitted by the caller.
            if (quoteScope != null)
                writer.WriteStringValue(QuoteScopeValueConverter.ToJsonValue(quoteScope.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
