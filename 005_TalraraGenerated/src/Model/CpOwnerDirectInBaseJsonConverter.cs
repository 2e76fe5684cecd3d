using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpOwnerDirectInBase
    /// </summary>
    public enum CpOwnerDirectInBase
    {
        /// <summary>
        /// Enum CpOwnerDirectInBaseNo for "no"
        /// </summary>
        CpOwnerDirectInBaseNo = 1,

        /// <summary>
        /// Enum CpOwnerDirectInBaseYes for "yes"
        /// </summary>
        CpOwnerDirectInBaseYes = 2,

        /// <summary>
        /// Enum CpOwnerDirectInBaseReduced for "reduced"
        /// </summary>
        CpOwnerDirectInBaseReduced = 3
    }

    /// <summary>
    /// Converts <see cref="CpOwnerDirectInBase"/> to and from its JSON value
    /// </summary>
    public static class CpOwnerDirectInBaseValueConverter
    {
        /// <summary>
        /// Converts a string value to <see cref="CpOwnerDirectInBase"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="CpOwnerDirectInBase"/></returns>
        public static CpOwnerDirectInBase FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Yes" or " yes" is not accepted.
            if (value.Equals("no"))
                return CpOwnerDirectInBase.CpOwnerDirectInBaseNo;

            if (value.Equals("yes"))
                return CpOwnerDirectInBase.CpOwnerDirectInBaseYes;

            if (value.Equals("reduced"))
                return CpOwnerDirectInBase.CpOwnerDirectInBaseReduced;

            // Unknown text throws NotImplementedException here; FromStringOrDefault returns null
            // instead.
            throw new NotImplementedException($"Could not convert value to type CpOwnerDirectInBase: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a nullable <see cref="CpOwnerDirectInBase"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Nullable <see cref="CpOwnerDirectInBase"/></returns>
        public static CpOwnerDirectInBase? FromStringOrDefault(string value)
        {
            if (value.Equals("no"))
                return CpOwnerDirectInBase.CpOwnerDirectInBaseNo;

            if (value.Equals("yes"))
                return CpOwnerDirectInBase.CpOwnerDirectInBaseYes;

            if (value.Equals("reduced"))
                return CpOwnerDirectInBase.CpOwnerDirectInBaseReduced;
            
            // Null means the text matched none of the three values.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpOwnerDirectInBase"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="CpOwnerDirectInBase"/></param>
        /// <returns>Enum CpOwnerDirectInBase as string</returns>
        public static string ToJsonValue(CpOwnerDirectInBase value)
        {
            if (value == CpOwnerDirectInBase.CpOwnerDirectInBaseNo)
                return "no";

            if (value == CpOwnerDirectInBase.CpOwnerDirectInBaseYes)
                return "yes";

            if (value == CpOwnerDirectInBase.CpOwnerDirectInBaseReduced)
                return "reduced";

            // Reached only for a number cast to the enum that names none of its members.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpOwnerDirectInBase"/>
    /// </summary>
    public class CpOwnerDirectInBaseJsonConverter : JsonConverter<CpOwnerDirectInBase>
    {
        /// <summary>
        /// Returns a CpOwnerDirectInBase from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpOwnerDirectInBase Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a token that is not a string or null, so a numeric code is
            // rejected rather than read as a member index.
            string? rawValue = reader.GetString();

            CpOwnerDirectInBase? value = rawValue == null
                ? null
                : CpOwnerDirectInBaseValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // A JSON null or unknown text both end here, since a non-nullable result has no value
            // to give for them.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpOwnerDirectInBase to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpOwnerDirectInBase">The <see cref="CpOwnerDirectInBase"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpOwnerDirectInBase cpOwnerDirectInBase, JsonSerializerOptions options)
        {
            // The enum is always written as its text, never as its underlying number.
            writer.WriteStringValue(CpOwnerDirectInBaseValueConverter.ToJsonValue(cpOwnerDirectInBase).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpOwnerDirectInBase?"/>
    /// </summary>
    public class CpOwnerDirectInBaseNullableJsonConverter : JsonConverter<CpOwnerDirectInBase?>
    {
        /// <summary>
        /// Returns a CpOwnerDirectInBase? from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpOwnerDirectInBase? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null is handled before GetString, so it maps to a null result instead of an
            // error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            CpOwnerDirectInBase? value = rawValue == null
                ? null
                : CpOwnerDirectInBaseValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Unknown text still throws; only a literal null becomes null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpOwnerDirectInBase? to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpOwnerDirectInBase">The <see cref="CpOwnerDirectInBase"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpOwnerDirectInBase? cpOwnerDirectInBase, JsonSerializerOptions options)
        {
            // A null value writes JSON null rather than omitting the property.
            if (cpOwnerDirectInBase == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpOwnerDirectInBaseValueConverter.ToJsonValue(cpOwnerDirectInBase.Value).ToString());
        }
    }
}
