using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// How the payment was made.
    /// </summary>
    public enum PaymentProvider
    {
        /// <summary>
        /// Enum Manual for value: manual
        /// </summary>
        Manual = 1,

        /// <summary>
        /// Enum Wayl for value: wayl
        /// </summary>
        Wayl = 2
    }

    /// <summary>
    /// Converts <see cref="PaymentProvider"/> to and from the JSON value
    /// </summary>
    public static class PaymentProviderValueConverter
    {
        /// <summary>
        /// Converts the <see cref="PaymentProvider"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Returns the <see cref="PaymentProvider"/></returns>
        public static PaymentProvider FromString(string value)
        {
            // The match is exact and case-sensitive, so Manual or WAYL are not recognised.
            if (value.Equals("manual"))
                return PaymentProvider.Manual;

            if (value.Equals("wayl"))
                return PaymentProvider.Wayl;

            // An unknown string throws here; FromStringOrDefault returns null for the same input
            // instead.
            throw new NotImplementedException($"Could not convert value to type PaymentProvider: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="PaymentProvider"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Returns the <see cref="PaymentProvider"/></returns>
        public static PaymentProvider? FromStringOrDefault(string value)
        {
            if (value.Equals("manual"))
                return PaymentProvider.Manual;

            if (value.Equals("wayl"))
                return PaymentProvider.Wayl;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="PaymentProvider"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Returns the <see cref="string"/></returns>
        public static string ToJsonValue(PaymentProvider value)
        {
            if (value == PaymentProvider.Manual)
                return "manual";

            if (value == PaymentProvider.Wayl)
                return "wayl";

            // Reached for any numeric value cast to the enum other than 1 or 2, including 0, the
            // default of the enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PaymentProvider"/>
    /// </summary>
    public class PaymentProviderJsonConverter : JsonConverter<PaymentProvider>
    {
       /// <summary>
        /// Returns a <see cref="PaymentProvider"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override PaymentProvider Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {

            // A token that is not a string, or a null token, ends in a JsonException, either from
            // this read or from the check below.
            string? rawValue = reader.GetString();

            // Unknown strings become null here, so that both unknown and missing values end in the
            // same JsonException.
            PaymentProvider? result = rawValue == null ? null : PaymentProviderValueConverter.FromStringOrDefault(rawValue);

            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="PaymentProvider"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentProvider"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, PaymentProvider paymentProvider, JsonSerializerOptions options)
        {
            writer.WriteStringValue(PaymentProviderValueConverter.ToJsonValue(paymentProvider).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PaymentProvider"/>
    /// </summary>
    public class PaymentProviderNullableJsonConverter : JsonConverter<PaymentProvider?>
    {
       /// <summary>
        /// Returns a <see cref="PaymentProvider"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override PaymentProvider? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null becomes a null provider; only a non-null value has to match a known
            // string.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            PaymentProvider? result = rawValue == null ? null : PaymentProviderValueConverter.FromStringOrDefault(rawValue);

            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="PaymentProvider"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentProvider"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, PaymentProvider? paymentProvider, JsonSerializerOptions options)
        {
            // Null is written as a JSON null value; an unknown enum number still throws from
            // ToJsonValue.
            if (paymentProvider == null)
                writer.WriteNullValue();

            if (paymentProvider != null)
                writer.WriteStringValue(PaymentProviderValueConverter.ToJsonValue((PaymentProvider)paymentProvider).ToString());
        }
    }
}
