using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpRateOrigin
    /// </summary>
    public enum CpRateOrigin
    {
        /// <summary>
        /// Enum CpRateOriginMixGrade for "mix-grade"
        /// </summary>
        CpRateOriginMixGrade = 1,

        /// <summary>
        /// Enum CpRateOriginOrg for "org"
        /// </summary>
        CpRateOriginOrg = 2,

        /// <summary>
        /// Enum CpRateOriginProject for "project"
        /// </summary>
        CpRateOriginProject = 3
    }

    /// <summary>
    /// Converts <see cref="CpRateOrigin"/> to and from its JSON value
    /// </summary>
    public static class CpRateOriginValueConverter
    {
        /// <summary>
        /// Converts a string value to <see cref="CpRateOrigin"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="CpRateOrigin"/></returns>
        public static CpRateOrigin FromString(string value)
        {
            // Ordinal, case-sensitive match; the hyphen in "mix-grade" must be present exactly.
            if (value.Equals("mix-grade"))
                return CpRateOrigin.CpRateOriginMixGrade;

            if (value.Equals("org"))
                return CpRateOrigin.CpRateOriginOrg;

            if (value.Equals("project"))
                return CpRateOrigin.CpRateOriginProject;

            // Unknown text throws NotImplementedException; FromStringOrDefault returns null for
            // the same input.
            throw new NotImplementedException($"Could not convert value to type CpRateOrigin: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a nullable <see cref="CpRateOrigin"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Nullable <see cref="CpRateOrigin"/></returns>
        public static CpRateOrigin? FromStringOrDefault(string value)
        {
            if (value.Equals("mix-grade"))
                return CpRateOrigin.CpRateOriginMixGrade;

            if (value.Equals("org"))
                return CpRateOrigin.CpRateOriginOrg;

            if (value.Equals("project"))
                return CpRateOrigin.CpRateOriginProject;
            
            // Null means the text matched none of the three origins.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpRateOrigin"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="CpRateOrigin"/></param>
        /// <returns>Enum CpRateOrigin as string</returns>
        public static string ToJsonValue(CpRateOrigin value)
        {
            // Written with the hyphen so Read accepts it back.
            if (value == CpRateOrigin.CpRateOriginMixGrade)
                return "mix-grade";

            if (value == CpRateOrigin.CpRateOriginOrg)
                return "org";

            if (value == CpRateOrigin.CpRateOriginProject)
                return "project";

            // Only a number cast to CpRateOrigin that names no member reaches this throw.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpRateOrigin"/>
    /// </summary>
    public class CpRateOriginJsonConverter : JsonConverter<CpRateOrigin>
    {
        /// <summary>
        /// Returns a CpRateOrigin from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpRateOrigin Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token; a JSON null yields null and ends in the
            // exception below.
            string? rawValue = reader.GetString();

            CpRateOrigin? value = rawValue == null
                ? null
                : CpRateOriginValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Null and unknown text both fail here for the non-nullable origin.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpRateOrigin to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpRateOrigin">The <see cref="CpRateOrigin"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpRateOrigin cpRateOrigin, JsonSerializerOptions options)
        {
            // The enum is written as its text, never as its underlying number.
            writer.WriteStringValue(CpRateOriginValueConverter.ToJsonValue(cpRateOrigin).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpRateOrigin?"/>
    /// </summary>
    public class CpRateOriginNullableJsonConverter : JsonConverter<CpRateOrigin?>
    {
        /// <summary>
        /// Returns a CpRateOrigin? from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpRateOrigin? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is handled before GetString, so it reads as no origin instead of an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            CpRateOrigin? value = rawValue == null
                ? null
                : CpRateOriginValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Unrecognised text still throws even for the nullable type.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpRateOrigin? to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpRateOrigin">The <see cref="CpRateOrigin"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpRateOrigin? cpRateOrigin, JsonSerializerOptions options)
        {
            // A null origin writes an explicit JSON null rather than omitting the property.
            if (cpRateOrigin == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpRateOriginValueConverter.ToJsonValue(cpRateOrigin.Value).ToString());
        }
    }
}
