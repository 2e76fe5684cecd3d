using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines DeductionBasis
    /// </summary>
    [JsonConverter(typeof(DeductionBasisJsonConverter))]
    public enum DeductionBasis
    {
        /// <summary>
        /// Enum PctOfGross for pct-of-gross
        /// </summary>
        PctOfGross = 1,

        /// <summary>
        /// Enum FixedPerIpc for fixed-per-ipc
        /// </summary>
        FixedPerIpc = 2
    }

    /// <summary>
    /// Converts <see cref="DeductionBasis"/> to and from the JSON value
    /// </summary>
    public static class DeductionBasisValueConverter
    {
        /// <summary>
        /// Converts the <see cref="DeductionBasis"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static DeductionBasis FromString(string value)
        {
            // Matching is exact and ordinal: case, spacing or an empty string do not match and end
            // in the exception below.
            if (value.Equals("pct-of-gross"))
                return DeductionBasis.PctOfGross;

            if (value.Equals("fixed-per-ipc"))
                return DeductionBasis.FixedPerIpc;

            // Unknown text throws NotImplementedException rather than JsonException; the JSON
            // converters use FromStringOrDefault instead to avoid this.
            throw new NotImplementedException($"Could not convert value to type DeductionBasis: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="DeductionBasis"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DeductionBasis? FromStringOrDefault(string value)
        {
            if (value.Equals("pct-of-gross"))
                return DeductionBasis.PctOfGross;

            if (value.Equals("fixed-per-ipc"))
                return DeductionBasis.FixedPerIpc;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="DeductionBasis"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(DeductionBasis value)
        {
            if (value == DeductionBasis.PctOfGross)
                return "pct-of-gross";

            if (value == DeductionBasis.FixedPerIpc)
                return "fixed-per-ipc";

            // Only reached for a number cast into the enum that has no named member, such as 0,
            // which is also the default of this enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="DeductionBasis"/>
    /// </summary>
    public class DeductionBasisJsonConverter : JsonConverter<DeductionBasis>
    {
        /// <summary>
        /// Returns a DeductionBasis from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override DeductionBasis Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null, or text that matches no member, becomes a JsonException here so that
            // bad input surfaces as a deserialization error.
            string? rawValue = reader.GetString();

            var value = rawValue == null
                ? default(DeductionBasis?)
                : DeductionBasisValueConverter.FromStringOrDefault(rawValue);

            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        /// <summary>
        /// Writes the DeductionBasis to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deductionBasis"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, DeductionBasis deductionBasis, JsonSerializerOptions options)
        {
            writer.WriteStringValue(DeductionBasisValueConverter.ToJsonValue(deductionBasis).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="DeductionBasis"/>
    /// </summary>
    public class DeductionBasisNullableJsonConverter : JsonConverter<DeductionBasis?>
    {
        /// <summary>
        /// Returns a DeductionBasis from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
#nullable enable
        public override DeductionBasis? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only this nullable converter accepts a JSON null; the non-nullable converter above
            // rejects it.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            var value = rawValue == null
                ? default(DeductionBasis?)
                : DeductionBasisValueConverter.FromStringOrDefault(rawValue);

            if (value == null)
                throw new JsonException();

            return value.Value;
        }
#nullable restore

        /// <summary>
        /// Writes the DeductionBasis to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="deductionBasis"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, DeductionBasis? deductionBasis, JsonSerializerOptions options)
        {
            if (deductionBasis == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            // Non-null values are written with the same mapping as the non-nullable converter, so
            // both converters produce the same text.
            writer.WriteStringValue(DeductionBasisValueConverter.ToJsonValue((DeductionBasis)deductionBasis).ToString());
        }
    }
}
