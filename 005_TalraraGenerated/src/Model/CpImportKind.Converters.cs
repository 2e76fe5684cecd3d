using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Custom value converter for CpImportKind
    /// </summary>
    public static class CpImportKindValueConverter
    {
        /// <summary>
        /// Converts CpImportKind to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(CpImportKind value)
        {
            // The JSON strings here must match FromString and FromStringOrDefault exactly, or
            // written values will not read back.
            switch(value)
            {
                case CpImportKind.Material:
                    return "material";
                case CpImportKind.Labour:
                    return "labour";
                case CpImportKind.Subcontract:
                    return "subcontract";
                case CpImportKind.Preliminaries:
                    return "preliminaries";
                case CpImportKind.Credit:
                    return "credit";
                case CpImportKind.OwnerDirect:
                    return "owner-direct";
                case CpImportKind.Error:
                    return "error";
                case CpImportKind.Reversal:
                    return "reversal";
                case CpImportKind.NonReimbursable:
                    return "non-reimbursable";
                // An enum value with no case, such as a cast integer, throws instead of writing
                // something Read could not parse.
                default:
                    throw new NotImplementedException($"Value could not be handled: '{value}'");
            }
        }

        /// <summary>
        /// Converts the json value to CpImportKind
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static CpImportKind FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Material" or " material" does not match
            // and throws.
            if (value.Equals("material"))
                return CpImportKind.Material;

            if (value.Equals("labour"))
                return CpImportKind.Labour;

            if (value.Equals("subcontract"))
                return CpImportKind.Subcontract;

            if (value.Equals("preliminaries"))
                return CpImportKind.Preliminaries;

            if (value.Equals("credit"))
                return CpImportKind.Credit;

            if (value.Equals("owner-direct"))
                return CpImportKind.OwnerDirect;

            if (value.Equals("error"))
                return CpImportKind.Error;

            if (value.Equals("reversal"))
                return CpImportKind.Reversal;

            if (value.Equals("non-reimbursable"))
                return CpImportKind.NonReimbursable;

            throw new NotImplementedException($"Could not convert value to type CpImportKind: '{value}'");
        }

        /// <summary>
        /// Converts the json value to CpImportKind?
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static CpImportKind? FromStringOrDefault(string value)
        {
            // This has the same table as FromString but returns null on no match; a null argument
            // still throws because Equals is called on it.
            if (value.Equals("material"))
                return CpImportKind.Material;

            if (value.Equals("labour"))
                return CpImportKind.Labour;

            if (value.Equals("subcontract"))
                return CpImportKind.Subcontract;

            if (value.Equals("preliminaries"))
                return CpImportKind.Preliminaries;

            if (value.Equals("credit"))
                return CpImportKind.Credit;

            if (value.Equals("owner-direct"))
                return CpImportKind.OwnerDirect;

            if (value.Equals("error"))
                return CpImportKind.Error;

            if (value.Equals("reversal"))
                return CpImportKind.Reversal;

            if (value.Equals("non-reimbursable"))
                return CpImportKind.NonReimbursable;

            return null;
        }
    }

    /// <summary>
    /// A Custom JSON converter for the <see cref="CpImportKind"/> enum.
    /// </summary>
    public class CpImportKindJsonConverter : JsonConverter<CpImportKind>
    {

        /// <summary>
        /// Returns a CpImportKind from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpImportKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a number or boolean token, and a JSON null reaches this point
            // with a null raw value.
            string? rawValue = reader.GetString();
            CpImportKind? value = rawValue == null ? null : CpImportKindValueConverter.FromStringOrDefault(rawValue);

            // A null or unknown string both end in JsonException, because this converter has no
            // null to return.
            if (value != null)
                return value.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpImportKind value to the json writer.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpImportKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpImportKind cpImportKind, JsonSerializerOptions options)
        {
            // The nullable converter below writes through the same table, so both produce
            // identical strings.
            writer.WriteStringValue(CpImportKindValueConverter.ToJsonValue(cpImportKind).ToString());
        }
    }

    /// <summary>
    /// A Custom JSON converter for the nullable <see cref="CpImportKind"/> enum.
    /// </summary>
    public class CpImportKindNullableJsonConverter : JsonConverter<CpImportKind?>
    {

        /// <summary>
        /// Returns a CpImportKind? value from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpImportKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // An explicit JSON null is handled before GetString, so it maps to null instead of an
            // error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            CpImportKind? value = rawValue == null ? null : CpImportKindValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // An unrecognised string still throws here, so null means only "no value", never
            // "unknown kind".
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpImportKind? value to the json writer.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpImportKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpImportKind? cpImportKind, JsonSerializerOptions options)
        {
            if (cpImportKind == null)
                writer.WriteNullValue();
            else writer.WriteStringValue(CpImportKindValueConverter.ToJsonValue(cpImportKind.Value).ToString());
        }
    }
}
