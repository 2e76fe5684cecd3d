using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpParty
    /// </summary>
    public enum CpParty
    {
        /// <summary>
        /// Enum CpPartyContractor for "contractor"
        /// </summary>
        CpPartyContractor = 1,

        /// <summary>
        /// Enum CpPartyClient for "client"
        /// </summary>
        CpPartyClient = 2,

        /// <summary>
        /// Enum CpPartyConsultant for "consultant"
        /// </summary>
        CpPartyConsultant = 3
    }

    /// <summary>
    /// Converts <see cref="CpParty"/> to and from its JSON value
    /// </summary>
    public static class CpPartyValueConverter
    {
        /// <summary>
        /// Converts a string value to <see cref="CpParty"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="CpParty"/></returns>
        public static CpParty FromString(string value)
        {
            // Ordinal, case-sensitive match, so "Client" is not recognised.
            if (value.Equals("contractor"))
                return CpParty.CpPartyContractor;

            if (value.Equals("client"))
                return CpParty.CpPartyClient;

            if (value.Equals("consultant"))
                return CpParty.CpPartyConsultant;

            // Throws NotImplementedException for unknown text; FromStringOrDefault returns null
            // instead.
            throw new NotImplementedException($"Could not convert value to type CpParty: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a nullable <see cref="CpParty"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Nullable <see cref="CpParty"/></returns>
        public static CpParty? FromStringOrDefault(string value)
        {
            if (value.Equals("contractor"))
                return CpParty.CpPartyContractor;

            if (value.Equals("client"))
                return CpParty.CpPartyClient;

            if (value.Equals("consultant"))
                return CpParty.CpPartyConsultant;
            
            // Null signals text outside the three parties.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpParty"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="CpParty"/></param>
        /// <returns>Enum CpParty as string</returns>
        public static string ToJsonValue(CpParty value)
        {
            if (value == CpParty.CpPartyContractor)
                return "contractor";

            if (value == CpParty.CpPartyClient)
                return "client";

            if (value == CpParty.CpPartyConsultant)
                return "consultant";

            // Only a number cast to CpParty that names none of its members gets here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpParty"/>
    /// </summary>
    public class CpPartyJsonConverter : JsonConverter<CpParty>
    {
        /// <summary>
        /// Returns a CpParty from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpParty Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw; a JSON null gives null and falls through
            // to the exception below.
            string? rawValue = reader.GetString();

            CpParty? value = rawValue == null
                ? null
                : CpPartyValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Null and unrecognised text both end here as a JsonException.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpParty to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpParty">The <see cref="CpParty"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpParty cpParty, JsonSerializerOptions options)
        {
            // Written as the lower-case text, so a round trip through Read gives back the same
            // member.
            writer.WriteStringValue(CpPartyValueConverter.ToJsonValue(cpParty).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpParty?"/>
    /// </summary>
    public class CpPartyNullableJsonConverter : JsonConverter<CpParty?>
    {
        /// <summary>
        /// Returns a CpParty? from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpParty? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is checked before GetString, so it reads as a missing party instead of an
            // error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            CpParty? value = rawValue == null
                ? null
                : CpPartyValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Unknown text still fails even though the target is nullable.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpParty? to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpParty">The <see cref="CpParty"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpParty? cpParty, JsonSerializerOptions options)
        {
            // A null party writes an explicit JSON null.
            if (cpParty == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpPartyValueConverter.ToJsonValue(cpParty.Value).ToString());
        }
    }
}
