#nullable enable

using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines FinalCheckKey
    /// </summary>
    [JsonConverter(typeof(FinalCheckKeyJsonConverter))]
    public enum FinalCheckKey
    {
        /// <summary>
        /// Enum InterimCertified for interim-certified
        /// </summary>
        InterimCertified = 1,

        /// <summary>
        /// Enum BasisCurrent for basis-current
        /// </summary>
        BasisCurrent = 2,

        /// <summary>
        /// Enum MeasuredCertified for measured-certified
        /// </summary>
        MeasuredCertified = 3,

        /// <summary>
        /// Enum WithinEffective for within-effective
        /// </summary>
        WithinEffective = 4,

        /// <summary>
        /// Enum BothAgreed for both-agreed
        /// </summary>
        BothAgreed = 5,

        /// <summary>
        /// Enum ReleaseDue for release-due
        /// </summary>
        ReleaseDue = 6
    }

    /// <summary>
    /// Converts <see cref="FinalCheckKey"/> to and from the JSON value
    /// </summary>
    public static class FinalCheckKeyValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="FinalCheckKey"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static FinalCheckKey FromString(string value)
        {
            // Matching is exact and ordinal: any other casing or spacing is not recognised.
            if (value.Equals("interim-certified"))
                return FinalCheckKey.InterimCertified;

            if (value.Equals("basis-current"))
                return FinalCheckKey.BasisCurrent;

            if (value.Equals("measured-certified"))
                return FinalCheckKey.MeasuredCertified;

            if (value.Equals("within-effective"))
                return FinalCheckKey.WithinEffective;

            if (value.Equals("both-agreed"))
                return FinalCheckKey.BothAgreed;

            if (value.Equals("release-due"))
                return FinalCheckKey.ReleaseDue;

            // An unknown string throws here, whereas FromStringOrDefault returns null for the same
            // input.
            throw new NotImplementedException($"Could not convert value to type FinalCheckKey: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="FinalCheckKey"/>, or null if it is not known
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static FinalCheckKey? FromStringOrDefault(string value)
        {
            if (value.Equals("interim-certified"))
                return FinalCheckKey.InterimCertified;

            if (value.Equals("basis-current"))
                return FinalCheckKey.BasisCurrent;

            if (value.Equals("measured-certified"))
                return FinalCheckKey.MeasuredCertified;

            if (value.Equals("within-effective"))
                return FinalCheckKey.WithinEffective;

            if (value.Equals("both-agreed"))
                return FinalCheckKey.BothAgreed;

            if (value.Equals("release-due"))
                return FinalCheckKey.ReleaseDue;

            // Null means the string is unknown; the JSON converters turn that into a
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="FinalCheckKey"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(FinalCheckKey value)
        {
            if (value == FinalCheckKey.InterimCertified)
                return "interim-certified";

            if (value == FinalCheckKey.BasisCurrent)
                return "basis-current";

            if (value == FinalCheckKey.MeasuredCertified)
                return "measured-certified";

            if (value == FinalCheckKey.WithinEffective)
                return "within-effective";

            if (value == FinalCheckKey.BothAgreed)
                return "both-agreed";

            if (value == FinalCheckKey.ReleaseDue)
                return "release-due";

            // Reached only by a number cast to the enum outside the six named members.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// JsonConverter for writing FinalCheckKey
    /// </summary>
    public class FinalCheckKeyJsonConverter : JsonConverter<FinalCheckKey>
    {
        /// <summary>
        /// Returns the FinalCheckKey from the Json object
        /// </summary>
        public override FinalCheckKey Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
            // A JSON null, a non-string token or an unknown string all end as a JsonException,
            // never as a default member.
            return (rawValue != null ? FinalCheckKeyValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the FinalCheckKey to the json writer
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, FinalCheckKey finalCheckKey, JsonSerializerOptions options)
        {
            writer.WriteStringValue(FinalCheckKeyValueConverter.ToJsonValue(finalCheckKey).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="FinalCheckKey" />
    /// </summary>
    public class FinalCheckKeyNullableJsonConverter : JsonConverter<FinalCheckKey?>
    {
        /// <summary>
        /// Returns a FinalCheckKey from the Json object
        /// </summary>
        public override FinalCheckKey? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only the nullable converter maps JSON null to null; the non-nullable converter
            // treats it as an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            return (rawValue != null ? FinalCheckKeyValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the FinalCheckKey to the json writer
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, FinalCheckKey? finalCheckKey, JsonSerializerOptions options)
        {
            if (finalCheckKey == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(FinalCheckKeyValueConverter.ToJsonValue(finalCheckKey.Value).ToString());
        }
    }
}
