#pragma warning disable CS1591

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines GateReason
    /// </summary>
    public class GateReasonJsonConverter : JsonConverter<GateReason>
    {
        /// <summary>
        /// Returns a GateReason from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override GateReason Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException when the current token is not a string or
            // null, so a number or object fails here and not with a JsonException.
            string? rawValue = reader.GetString();

            // A JSON null or an unknown string both end in JsonException. This non-nullable type
            // therefore never reads null, and never reads a default of 0.
            return (rawValue == null ? null : GateReasonValueConverter.FromStringOrDefault(rawValue)) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the GateReason to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="gateReason"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, GateReason gateReason, JsonSerializerOptions options)
        {
            writer.WriteStringValue(GateReasonValueConverter.ToJsonValue(gateReason).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="GateReason" />
    /// </summary>
    public class GateReasonNullableJsonConverter : JsonConverter<GateReason?>
    {
        /// <summary>
        /// Returns a GateReason from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override GateReason? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The null token is handled before GetString so that the nullable type can accept an
            // explicit JSON null. Unknown strings still throw below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            return (rawValue == null ? null : GateReasonValueConverter.FromStringOrDefault(rawValue)) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the GateReason to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="gateReason"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, GateReason? gateReason, JsonSerializerOptions options)
        {
            // A null value writes a JSON null, and it never goes through ToJsonValue, which would
            // throw for a missing member.
            if (gateReason == null)
                writer.WriteNullValue();
            else 
                writer.WriteStringValue(GateReasonValueConverter.ToJsonValue((GateReason)gateReason).ToString());
        }
    }
}


#pragma warning restore CS1591
