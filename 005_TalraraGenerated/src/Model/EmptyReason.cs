using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines EmptyReason
    /// </summary>
    [JsonConverter(typeof(EmptyReasonJsonConverter))]
    public enum EmptyReason
    {
        /// <summary>
        /// Enum NoRecords for no-records
        /// </summary>
        NoRecords = 1,

        /// <summary>
        /// Enum NoMatch for no-match
        /// </summary>
        NoMatch = 2
    }

    /// <summary>
    /// Converts <see cref="EmptyReason"/> to and from the JSON value
    /// </summary>
    public static class EmptyReasonValueConverter
    {
        /// <summary>
        /// Converts the <see cref="EmptyReason"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static EmptyReason FromString(string value)
        {
            // Matching is exact and ordinal; any other casing or text throws.
            if (value.Equals("no-records"))
                return EmptyReason.NoRecords;

            if (value.Equals("no-match"))
                return EmptyReason.NoMatch;

            // Throws NotImplementedException, not JsonException; the JSON converter avoids this
            // path by using FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type EmptyReason: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="EmptyReason"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static EmptyReason? FromStringOrDefault(string value)
        {
            if (value.Equals("no-records"))
                return EmptyReason.NoRecords;

            if (value.Equals("no-match"))
                return EmptyReason.NoMatch;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="EmptyReason"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(EmptyReason value)
        {
            if (value == EmptyReason.NoRecords)
                return "no-records";

            if (value == EmptyReason.NoMatch)
                return "no-match";

            // Only reached for an undefined numeric value, including the default 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="EmptyReason"/>
    /// </summary>
    public class EmptyReasonJsonConverter : JsonConverter<EmptyReason>
    {
        /// <summary>
        /// Returns a EmptyReason from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override EmptyReason Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null tokens and unknown text both end in a JsonException; this converter has no
            // nullable counterpart in this file.
            string? rawValue = reader.GetString();

            var value = rawValue == null
                ? default(EmptyReason?)
                : EmptyReasonValueConverter.FromStringOrDefault(rawValue);

            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        /// <summary>
        /// Writes the EmptyReason to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="emptyReason"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, EmptyReason emptyReason, JsonSerializerOptions options)
        {
            writer.WriteStringValue(EmptyReasonValueConverter.ToJsonValue(emptyReason).ToString());
        }
    }
}
