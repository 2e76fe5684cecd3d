using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="CpFeeMethod" /> values to and from their JSON values.
    /// </summary>
    public static class CpFeeMethodValueConverter
    {
        /// <summary>
        /// Converts the JSON value to the enum value
        /// </summary>
        /// <param name="value">The JSON value</param>
        public static CpFeeMethod FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Percentage" or " percentage" is not
            // recognised and reaches the exception below.
            if (value.Equals("percentage"))
                return CpFeeMethod.CpFeeMethodPercentage;

            if (value.Equals("fixed-fee"))
                return CpFeeMethod.CpFeeMethodFixedFee;

            if (value.Equals("percentage-with-cap"))
                return CpFeeMethod.CpFeeMethodPercentageWithCap;

            if (value.Equals("tiered-percentage"))
                return CpFeeMethod.CpFeeMethodTieredPercentage;

            if (value.Equals("target-cost"))
                return CpFeeMethod.CpFeeMethodTargetCost;

            // An unknown value throws NotImplementedException rather than JsonException;
            // FromStringOrDefault returns null instead.
            throw new NotImplementedException($"Could not convert value to type CpFeeMethod: '{value}'");
        }

        /// <summary>
        /// Converts the JSON value to the nullable enum value
        /// </summary>
        /// <param name="value">The JSON value</param>
        public static CpFeeMethod? FromStringOrDefault(string value)
        {
            if (value.Equals("percentage"))
                return CpFeeMethod.CpFeeMethodPercentage;

            if (value.Equals("fixed-fee"))
                return CpFeeMethod.CpFeeMethodFixedFee;

            if (value.Equals("percentage-with-cap"))
                return CpFeeMethod.CpFeeMethodPercentageWithCap;

            if (value.Equals("tiered-percentage"))
                return CpFeeMethod.CpFeeMethodTieredPercentage;

            if (value.Equals("target-cost"))
                return CpFeeMethod.CpFeeMethodTargetCost;

            return null;
        }

        /// <summary>
        /// Converts the enum value to the Json value
        /// </summary>
        /// <param name="value">The enum value</param>
        public static string ToJsonValue(CpFeeMethod value)
        {
            // Each value must map back to the same string FromString accepts, so a value read and
            // then written gives the same JSON text.
            if (value == CpFeeMethod.CpFeeMethodPercentage)
                return "percentage";

            if (value == CpFeeMethod.CpFeeMethodFixedFee)
                return "fixed-fee";

            if (value == CpFeeMethod.CpFeeMethodPercentageWithCap)
                return "percentage-with-cap";

            if (value == CpFeeMethod.CpFeeMethodTieredPercentage)
                return "tiered-percentage";

            if (value == CpFeeMethod.CpFeeMethodTargetCost)
                return "target-cost";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpFeeMethod" />
    /// </summary>
    public class CpFeeMethodJsonConverter : JsonConverter<CpFeeMethod>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpFeeMethod" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CpFeeMethod Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a number or other non-string token, so only JSON strings can
            // become a CpFeeMethod.
            string? rawValue = reader.GetString();
            // A JSON null or an unknown string gives a null result here and ends in a
            // JsonException, because the non-nullable converter has no value to return.
            CpFeeMethod? result = rawValue == null ? null : CpFeeMethodValueConverter.FromStringOrDefault(rawValue);
            if (result != null)
                return (CpFeeMethod)result;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="CpFeeMethod" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeMethod"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpFeeMethod cpFeeMethod, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpFeeMethodValueConverter.ToJsonValue(cpFeeMethod).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpFeeMethod?" />
    /// </summary>
    public class CpFeeMethodNullableJsonConverter : JsonConverter<CpFeeMethod?>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpFeeMethod?" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CpFeeMethod? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null becomes a null CpFeeMethod, but an unknown string still throws, so it is
            // not read as null.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            CpFeeMethod? result = rawValue == null ? null : CpFeeMethodValueConverter.FromStringOrDefault(rawValue);
            if (result != null)
                return (CpFeeMethod)result;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="CpFeeMethod" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeMethod"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpFeeMethod? cpFeeMethod, JsonSerializerOptions options)
        {
            if (cpFeeMethod == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpFeeMethodValueConverter.ToJsonValue((CpFeeMethod)cpFeeMethod).ToString());
        }
    }
}
