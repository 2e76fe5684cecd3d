using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpPeriod
    /// </summary>
    public enum CpPeriod
    {
        /// <summary>
        /// Enum CpPeriodWeekly for "weekly"
        /// </summary>
        CpPeriodWeekly = 1,

        /// <summary>
        /// Enum CpPeriodBiweekly for "biweekly"
        /// </summary>
        CpPeriodBiweekly = 2,

        /// <summary>
        /// Enum CpPeriodMonthly for "monthly"
        /// </summary>
        CpPeriodMonthly = 3
    }

    /// <summary>
    /// Converts <see cref="CpPeriod"/> to and from its JSON value
    /// </summary>
    public static class CpPeriodValueConverter
    {
        /// <summary>
        /// Converts a string value to <see cref="CpPeriod"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="CpPeriod"/></returns>
        public static CpPeriod FromString(string value)
        {
            // Ordinal, case-sensitive match; "Weekly" or "bi-weekly" is not recognised.
            if (value.Equals("weekly"))
                return CpPeriod.CpPeriodWeekly;

            if (value.Equals("biweekly"))
                return CpPeriod.CpPeriodBiweekly;

            if (value.Equals("monthly"))
                return CpPeriod.CpPeriodMonthly;

            // Unknown text throws NotImplementedException; FromStringOrDefault returns null for
            // the same input.
            throw new NotImplementedException($"Could not convert value to type CpPeriod: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a nullable <see cref="CpPeriod"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Nullable <see cref="CpPeriod"/></returns>
        public static CpPeriod? FromStringOrDefault(string value)
        {
            if (value.Equals("weekly"))
                return CpPeriod.CpPeriodWeekly;

            if (value.Equals("biweekly"))
                return CpPeriod.CpPeriodBiweekly;

            if (value.Equals("monthly"))
                return CpPeriod.CpPeriodMonthly;
            
            // Null means the text matched none of the three periods.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpPeriod"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="CpPeriod"/></param>
        /// <returns>Enum CpPeriod as string</returns>
        public static string ToJsonValue(CpPeriod value)
        {
            if (value == CpPeriod.CpPeriodWeekly)
                return "weekly";

            if (value == CpPeriod.CpPeriodBiweekly)
                return "biweekly";

            if (value == CpPeriod.CpPeriodMonthly)
                return "monthly";

            // Only a number cast to CpPeriod that names no member reaches this throw.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpPeriod"/>
    /// </summary>
    public class CpPeriodJsonConverter : JsonConverter<CpPeriod>
    {
        /// <summary>
        /// Returns a CpPeriod from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpPeriod Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token; a JSON null yields null and ends in the
            // exception below.
            string? rawValue = reader.GetString();

            CpPeriod? value = rawValue == null
                ? null
                : CpPeriodValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Null and unknown text both fail here for the non-nullable period.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpPeriod to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpPeriod">The <see cref="CpPeriod"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpPeriod cpPeriod, JsonSerializerOptions options)
        {
            // Written as the lower-case text so Read returns the same member.
            writer.WriteStringValue(CpPeriodValueConverter.ToJsonValue(cpPeriod).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpPeriod?"/>
    /// </summary>
    public class CpPeriodNullableJsonConverter : JsonConverter<CpPeriod?>
    {
        /// <summary>
        /// Returns a CpPeriod? from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpPeriod? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is checked before GetString, so it reads as no period instead of an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            CpPeriod? value = rawValue == null
                ? null
                : CpPeriodValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Unrecognised text still throws even though the target is nullable.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpPeriod? to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpPeriod">The <see cref="CpPeriod"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpPeriod? cpPeriod, JsonSerializerOptions options)
        {
            // A null period writes an explicit JSON null.
            if (cpPeriod == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpPeriodValueConverter.ToJsonValue(cpPeriod.Value).ToString());
        }
    }
}
