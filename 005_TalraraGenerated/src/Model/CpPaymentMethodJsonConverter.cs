using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpPaymentMethod
    /// </summary>
    public enum CpPaymentMethod
    {
        /// <summary>
        /// Enum CpPaymentMethodCash for "cash"
        /// </summary>
        CpPaymentMethodCash = 1,

        /// <summary>
        /// Enum CpPaymentMethodTransfer for "transfer"
        /// </summary>
        CpPaymentMethodTransfer = 2,

        /// <summary>
        /// Enum CpPaymentMethodOwnerDirect for "owner-direct"
        /// </summary>
        CpPaymentMethodOwnerDirect = 3
    }

    /// <summary>
    /// Converts <see cref="CpPaymentMethod"/> to and from its JSON value
    /// </summary>
    public static class CpPaymentMethodValueConverter
    {
        /// <summary>
        /// Converts a string value to <see cref="CpPaymentMethod"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="CpPaymentMethod"/></returns>
        public static CpPaymentMethod FromString(string value)
        {
            // Ordinal, case-sensitive match; "Cash" or "owner_direct" is not recognised.
            if (value.Equals("cash"))
                return CpPaymentMethod.CpPaymentMethodCash;

            if (value.Equals("transfer"))
                return CpPaymentMethod.CpPaymentMethodTransfer;

            // The hyphen is part of the wire value and must match exactly.
            if (value.Equals("owner-direct"))
                return CpPaymentMethod.CpPaymentMethodOwnerDirect;

            // Unknown text throws NotImplementedException; FromStringOrDefault returns null for
            // the same input.
            throw new NotImplementedException($"Could not convert value to type CpPaymentMethod: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a nullable <see cref="CpPaymentMethod"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Nullable <see cref="CpPaymentMethod"/></returns>
        public static CpPaymentMethod? FromStringOrDefault(string value)
        {
            if (value.Equals("cash"))
                return CpPaymentMethod.CpPaymentMethodCash;

            if (value.Equals("transfer"))
                return CpPaymentMethod.CpPaymentMethodTransfer;

            if (value.Equals("owner-direct"))
                return CpPaymentMethod.CpPaymentMethodOwnerDirect;
            
            // Null means the text matched none of the three methods.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpPaymentMethod"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="CpPaymentMethod"/></param>
        /// <returns>Enum CpPaymentMethod as string</returns>
        public static string ToJsonValue(CpPaymentMethod value)
        {
            if (value == CpPaymentMethod.CpPaymentMethodCash)
                return "cash";

            if (value == CpPaymentMethod.CpPaymentMethodTransfer)
                return "transfer";

            // Written with the hyphen so Read accepts it back.
            if (value == CpPaymentMethod.CpPaymentMethodOwnerDirect)
                return "owner-direct";

            // Only a number cast to CpPaymentMethod that names no member reaches this throw.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpPaymentMethod"/>
    /// </summary>
    public class CpPaymentMethodJsonConverter : JsonConverter<CpPaymentMethod>
    {
        /// <summary>
        /// Returns a CpPaymentMethod from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpPaymentMethod Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token; a JSON null yields null and leads to the
            // exception below.
            string? rawValue = reader.GetString();

            CpPaymentMethod? value = rawValue == null
                ? null
                : CpPaymentMethodValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Null and unknown text both fail here, since a non-nullable method has no value for
            // them.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpPaymentMethod to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpPaymentMethod">The <see cref="CpPaymentMethod"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpPaymentMethod cpPaymentMethod, JsonSerializerOptions options)
        {
            // The enum is written as its text, never as its number.
            writer.WriteStringValue(CpPaymentMethodValueConverter.ToJsonValue(cpPaymentMethod).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpPaymentMethod?"/>
    /// </summary>
    public class CpPaymentMethodNullableJsonConverter : JsonConverter<CpPaymentMethod?>
    {
        /// <summary>
        /// Returns a CpPaymentMethod? from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpPaymentMethod? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is handled first, so it becomes a null method instead of a read error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            CpPaymentMethod? value = rawValue == null
                ? null
                : CpPaymentMethodValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Unrecognised text still throws even for the nullable type.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpPaymentMethod? to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpPaymentMethod">The <see cref="CpPaymentMethod"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpPaymentMethod? cpPaymentMethod, JsonSerializerOptions options)
        {
            // A null method writes an explicit JSON null rather than dropping the property.
            if (cpPaymentMethod == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpPaymentMethodValueConverter.ToJsonValue(cpPaymentMethod.Value).ToString());
        }
    }
}
