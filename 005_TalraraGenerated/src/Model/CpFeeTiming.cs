using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpFeeTiming
    /// </summary>
    public enum CpFeeTiming
    {
        /// <summary>
        /// Enum CpFeeTimingWithStatement for value: with-statement
        /// </summary>
        CpFeeTimingWithStatement = 1,

        /// <summary>
        /// Enum CpFeeTimingMilestones for value: milestones
        /// </summary>
        CpFeeTimingMilestones = 2
    }

    /// <summary>
    /// Converts <see cref="CpFeeTiming"/> to and from the JSON value
    /// </summary>
    public static class CpFeeTimingValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="CpFeeTiming"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static CpFeeTiming FromString(string value)
        {
            // The match is ordinal and case-sensitive, so "With-Statement" is not recognised; a
            // null value throws NullReferenceException here.
            if (value.Equals("with-statement"))
                return CpFeeTiming.CpFeeTimingWithStatement;

            if (value.Equals("milestones"))
                return CpFeeTiming.CpFeeTimingMilestones;

            // An unknown string throws instead of returning a default, so a new timing value from
            // the server fails loudly.
            throw new NotImplementedException($"Could not convert value to type CpFeeTiming: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="CpFeeTiming"/>?
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static CpFeeTiming? FromStringOrDefault(string value)
        {
            if (value.Equals("with-statement"))
                return CpFeeTiming.CpFeeTimingWithStatement;

            if (value.Equals("milestones"))
                return CpFeeTiming.CpFeeTimingMilestones;

            // This returns null for unknown strings, so the JSON converters can turn that into a
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpFeeTiming"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(CpFeeTiming value)
        {
            if (value == CpFeeTiming.CpFeeTimingWithStatement)
                return "with-statement";

            if (value == CpFeeTiming.CpFeeTimingMilestones)
                return "milestones";

            // This can only be reached for a numeric value cast to the enum that is outside the
            // two named members.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpFeeTiming" />
    /// </summary>
    public class CpFeeTimingJsonConverter : JsonConverter<CpFeeTiming>
    {
        /// <summary>
        /// Returns a CpFeeTiming from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CpFeeTiming Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException on a non-string token such as a number.
            string? rawValue = reader.GetString();

            CpFeeTiming? result = rawValue == null
                ? null
                : CpFeeTimingValueConverter.FromStringOrDefault(rawValue);

            // A JSON null and an unknown string both end up as JsonException, because this
            // converter has no null result to return.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the CpFeeTiming to the json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeTiming"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpFeeTiming cpFeeTiming, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpFeeTimingValueConverter.ToJsonValue(cpFeeTiming).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Nullable{CpFeeTiming}" />
    /// </summary>
    public class CpFeeTimingNullableJsonConverter : JsonConverter<CpFeeTiming?>
    {
        /// <summary>
        /// Returns a CpFeeTiming from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CpFeeTiming? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The null token is checked before GetString, so a JSON null becomes a null timing
            // instead of an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            CpFeeTiming? result = rawValue == null
                ? null
                : CpFeeTimingValueConverter.FromStringOrDefault(rawValue);

            // A present but unrecognised string still throws; only a JSON null maps to null.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the CpFeeTiming to the json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeTiming"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpFeeTiming? cpFeeTiming, JsonSerializerOptions options)
        {
            // A null timing is written as a JSON null, so the Read method above turns it back into
            // null.
            if (cpFeeTiming == null)
                writer.WriteNullValue();

            else
                writer.WriteStringValue(CpFeeTimingValueConverter.ToJsonValue(cpFeeTiming.Value).ToString());
        }
    }
}
