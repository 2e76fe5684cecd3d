/*
 * Maps TenantRole to and from its snake_case JSON strings, such as SeniorEngineer to
 * "senior_engineer". TenantRoleValueConverter holds the eleven string pairs and is the one mapping
 * both JSON converters use. The non-nullable converter reads and writes a string token; the
 * nullable one also carries a JSON null in both directions. An unknown string ends in
 * JsonException during Read, while a direct FromString call ends in NotImplementedException.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Talrara.Generated.Client;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines values for TenantRole.
    /// </summary>
    public static class TenantRoleValueConverter
    {
        /// <summary>
        /// Converts string values to enum values
        /// </summary>
        /// <param name="value">string</param>
        /// <returns><see cref="TenantRole"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static TenantRole FromString(string value)
        {
            // string.Equals here is ordinal and case-sensitive, so "Owner" or " owner" match
            // nothing and reach the throw; a null value throws NullReferenceException at this
            // first call.
            if (value.Equals("owner"))
                return TenantRole.Owner;
            
            if (value.Equals("admin"))
                return TenantRole.Admin;
            
            if (value.Equals("manager"))
                return TenantRole.Manager;
            
            if (value.Equals("senior_engineer"))
                return TenantRole.SeniorEngineer;
            
            if (value.Equals("junior_engineer"))
                return TenantRole.JuniorEngineer;
            
            if (value.Equals("site_engineer"))
                return TenantRole.SiteEngineer;
            
            if (value.Equals("foreman"))
                return TenantRole.Foreman;
            
            if (value.Equals("qs_office_engineer"))
                return TenantRole.QsOfficeEngineer;
            
            if (value.Equals("consultant"))
                return TenantRole.Consultant;
            
            if (value.Equals("accountant"))
                return TenantRole.Accountant;
            
            if (value.Equals("viewer"))
                return TenantRole.Viewer;
            
            // Reached for any string outside the eleven listed, for example "guest".
            throw new NotImplementedException($"Could not convert value to type TenantRole: '{value}'");
        }

        /// <summary>
        /// Converts string values to enum values, or null, if the value does not exist
        /// </summary>
        /// <param name="value">string</param>
        /// <returns><see cref="TenantRole"/>?</returns>
        public static TenantRole? FromStringOrDefault(string value)
        {
            // These are the same eleven comparisons as FromString, in the same order. The two
            // lists must be edited together, or a value could parse in one method and fail in the
            // other.
            if (value.Equals("owner"))
                return TenantRole.Owner;
            
            if (value.Equals("admin"))
                return TenantRole.Admin;
            
            if (value.Equals("manager"))
                return TenantRole.Manager;
            
            if (value.Equals("senior_engineer"))
                return TenantRole.SeniorEngineer;
            
            if (value.Equals("junior_engineer"))
                return TenantRole.JuniorEngineer;
            
            if (value.Equals("site_engineer"))
                return TenantRole.SiteEngineer;
            
            if (value.Equals("foreman"))
                return TenantRole.Foreman;
            
            if (value.Equals("qs_office_engineer"))
                return TenantRole.QsOfficeEngineer;
            
            if (value.Equals("consultant"))
                return TenantRole.Consultant;
            
            if (value.Equals("accountant"))
                return TenantRole.Accountant;
            
            if (value.Equals("viewer"))
                return TenantRole.Viewer;
            
            // Returning null instead of throwing lets the JSON converters turn an unknown string
            // into JsonException.
            return null;
        }
        
        /// <summary>
        /// Converts the <see cref="TenantRole"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="TenantRole"/></param>
        /// <returns>string</returns>
        public static string ToJsonValue(TenantRole value)
        {
            // The inverse of FromString; a value made by casting an integer that matches none of
            // the eleven members reaches the throw at the end.
            if (value == TenantRole.Owner)
                return "owner";
            
            if (value == TenantRole.Admin)
                return "admin";
            
            if (value == TenantRole.Manager)
                return "manager";
            
            if (value == TenantRole.SeniorEngineer)
                return "senior_engineer";
            
            if (value == TenantRole.JuniorEngineer)
                return "junior_engineer";
            
            if (value == TenantRole.SiteEngineer)
                return "site_engineer";
            
            if (value == TenantRole.Foreman)
                return "foreman";
            
            if (value == TenantRole.QsOfficeEngineer)
                return "qs_office_engineer";
            
            if (value == TenantRole.Consultant)
                return "consultant";
            
            if (value == TenantRole.Accountant)
                return "accountant";
            
            if (value == TenantRole.Viewer)
                return "viewer";
            
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// Defines values for TenantRole.
    /// </summary>
    public class TenantRoleJsonConverter : JsonConverter<TenantRole>
    {
        /// <summary>
        /// Returns the TenantRole from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override TenantRole Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws InvalidOperationException
            // for a number, boolean or container token, so only string tokens reach the lookup.
            string? rawValue = reader.GetString();
            // The property pattern { } both rejects a null result and unwraps TenantRole? into
            // enumValue; "viewer" gives TenantRole.Viewer, while "Viewer" gives null and falls
            // through.
            if (rawValue is not null && TenantRoleValueConverter.FromStringOrDefault(rawValue) is { } enumValue)
                return enumValue;

            // Covers both a JSON null and an unrecognised string, since this converter has no null
            // case of its own.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the TenantRole to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tenantRole"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, TenantRole tenantRole, JsonSerializerOptions options)
        {
            // ToJsonValue throws NotImplementedException for a value with no mapping, so nothing
            // is written for that value.
            writer.WriteStringValue(TenantRoleValueConverter.ToJsonValue(tenantRole).ToString());
        }
    }

    /// <summary>
    /// Defines values for TenantRole.
    /// </summary>
    public class TenantRoleNullableJsonConverter : JsonConverter<TenantRole?>
    {
        /// <summary>
        /// Returns the TenantRole from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override TenantRole? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is checked first because GetString would return null for it, and the lookup
            // below would then turn it into JsonException.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            if (rawValue is not null && TenantRoleValueConverter.FromStringOrDefault(rawValue) is { } enumValue)
                return enumValue;

            // An unknown string still fails here; only a literal JSON null maps to a null
            // TenantRole?.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the TenantRole to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tenantRole"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, TenantRole? tenantRole, JsonSerializerOptions options)
        {
			// A null TenantRole? becomes a JSON null token rather than an omitted property or an
			// empty string.
			if (tenantRole is not null)
				writer.WriteStringValue(TenantRoleValueConverter.ToJsonValue(tenantRole.Value).ToString());
			else
				writer.WriteNullValue();
        }
    }
}
