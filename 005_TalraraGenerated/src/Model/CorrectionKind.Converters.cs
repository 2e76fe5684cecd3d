using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type CorrectionKind
    /// </summary>
    public class CorrectionKindJsonConverter : JsonConverter<CorrectionKind>
    {
        /// <summary>
        /// Returns a CorrectionKind from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CorrectionKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token, so a number or object here fails before any
            // lookup is tried.
            string rawValue = reader.GetString();
            CorrectionKind? result = rawValue == null
                ? null
                : CorrectionKindValueConverter.FromStringOrDefault(rawValue);
            // A string that FromStringOrDefault does not recognise comes back null and is rejected
            // here rather than mapped to a default member.
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the CorrectionKind to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="correctionKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CorrectionKind correctionKind, JsonSerializerOptions options)
        {
            // The enum is written as the string form of its JSON value, so Read must accept the
            // same text for a round trip to work.
            writer.WriteStringValue(CorrectionKindValueConverter.ToJsonValue(correctionKind).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type CorrectionKind?
    /// </summary>
    public class CorrectionKindNullableJsonConverter : JsonConverter<CorrectionKind?>
    {
        /// <summary>
        /// Returns a CorrectionKind? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CorrectionKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The null token is checked before GetString so that a JSON null yields a null
            // CorrectionKind instead of an exception; any other non-string token still throws.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string rawValue = reader.GetString();
            CorrectionKind? result = rawValue == null
                ? null
                : CorrectionKindValueConverter.FromStringOrDefault(rawValue);
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the CorrectionKind? to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="correctionKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CorrectionKind? correctionKind, JsonSerializerOptions options)
        {
            // A null value is written as a JSON null, which the Read above turns back into null.
            if (correctionKind == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CorrectionKindValueConverter.ToJsonValue(correctionKind.Value).ToString());
        }
    }
}
