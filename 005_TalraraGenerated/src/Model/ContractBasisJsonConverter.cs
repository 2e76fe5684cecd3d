using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="ContractBasis"/> to and from a JSON value
    /// </summary>
    public class ContractBasisJsonConverter : JsonConverter<ContractBasis>
    {
        /// <summary>
        /// Returns a ContractBasis from the Json object
        /// </summary>
        /// <param name="reader">The JSON reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The json serializer options.</param>
        /// <returns>A <see cref="ContractBasis"/></returns>
        public override ContractBasis Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException if the current token is a number, boolean
            // or object instead of a string or null.
            string? rawValue = reader.GetString();
            // A JSON null and an unknown string both end as null here, so the non-nullable type
            // rejects both in the same way.
            ContractBasis? result = rawValue == null
                ? null
                : ContractBasisValueConverter.FromStringOrDefault(rawValue);
            // JsonException lets the serializer report the failure with its own path and position
            // information.
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the ContractBasis as a json string
        /// </summary>
        /// <param name="writer">The JSON writer.</param>
        /// <param name="contractBasis">The value to convert.</param>
        /// <param name="options">The json serializer options.</param>
        public override void Write(Utf8JsonWriter writer, ContractBasis contractBasis, JsonSerializerOptions options)
        {
            // ToJsonValue throws for a value with no mapping, so an undefined enum value is never
            // written as a number.
            writer.WriteStringValue(ContractBasisValueConverter.ToJsonValue(contractBasis).ToString());
        }
    }

    /// <summary>
    /// Converts <see cref="ContractBasis"/> to and from a JSON value
    /// </summary>
    public class ContractBasisNullableJsonConverter : JsonConverter<ContractBasis?>
    {
        /// <summary>
        /// Returns a ContractBasis from the Json object
        /// </summary>
        /// <param name="reader">The JSON reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The json serializer options.</param>
        /// <returns>A ContractBasis</returns>
        public override ContractBasis? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A null token is handled before GetString so that null maps to a missing value and is
            // not rejected as an unknown string.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            ContractBasis? result = rawValue == null
                ? null
                : ContractBasisValueConverter.FromStringOrDefault(rawValue);
            // Reached for an unknown string or a non-null token that GetString returns null for;
            // either way the input is rejected.
            if (result == null)
                throw new JsonException();

            return result;
        }

        /// <summary>
        /// Writes the ContractBasis enum as a json string
        /// </summary>
        /// <param name="writer">The JSON writer.</param>
        /// <param name="contractBasis">The value to convert.</param>
        /// <param name="options">The json serializer options.</param>
        public override void Write(Utf8JsonWriter writer, ContractBasis? contractBasis, JsonSerializerOptions options)
        {
            // Null is written as a JSON null, so the property stays present in the output and is
            // not left out.
            if (contractBasis == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(ContractBasisValueConverter.ToJsonValue(contractBasis.Value).ToString());
        }
    }
}
