using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ChainStepKey
    /// </summary>
    public enum ChainStepKey
    {
        /// <summary>
        /// Enum Measure for value: measure
        /// </summary>
        Measure = 1,

        /// <summary>
        /// Enum Check for value: check
        /// </summary>
        Check = 2,

        /// <summary>
        /// Enum Approve for value: approve
        /// </summary>
        Approve = 3,

        /// <summary>
        /// Enum Value for value: value
        /// </summary>
        Value = 4,

        /// <summary>
        /// Enum Certify for value: certify
        /// </summary>
        Certify = 5
    }

    /// <summary>
    /// Converts <see cref="ChainStepKey"/> to and from its string/JSON form
    /// </summary>
    public static class ChainStepKeyValueConverter
    {
        /// <summary>
        /// Converts a JSON string representation of a <see cref="ChainStepKey" /> value to a <see cref="ChainStepKey" /> value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static ChainStepKey FromString(string value)
        {
            // Matching uses ordinal, case-sensitive equality, so "Measure" or " measure" is not
            // accepted.
            if (value.Equals("measure"))
                return ChainStepKey.Measure;
            if (value.Equals("check"))
                return ChainStepKey.Check;
            if (value.Equals("approve"))
                return ChainStepKey.Approve;
            if (value.Equals("value"))
                return ChainStepKey.Value;
            if (value.Equals("certify"))
                return ChainStepKey.Certify;
            // An unknown string throws NotImplementedException rather than JsonException. Callers
            // that want a null for an unknown string use FromStringOrDefault instead.
            throw new NotImplementedException($"Could not convert value to type ChainStepKey: '{value}'");
        }

        /// <summary>
        /// Converts a nullable JSON string representation of a <see cref="ChainStepKey" /> value to a nullable <see cref="ChainStepKey" /> value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ChainStepKey? FromStringOrDefault(string value)
        {
            // This uses the same matching as FromString but returns null for an unknown string.
            // Passing a null string throws, because Equals is called on it.
            if (value.Equals("measure"))
                return ChainStepKey.Measure;
            if (value.Equals("check"))
                return ChainStepKey.Check;
            if (value.Equals("approve"))
                return ChainStepKey.Approve;
            if (value.Equals("value"))
                return ChainStepKey.Value;
            if (value.Equals("certify"))
                return ChainStepKey.Certify;
            return null;
        }

        /// <summary>
        /// Converts a <see cref="ChainStepKey" /> value to its JSON string representation.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static string ToJsonValue(ChainStepKey value)
        {
            if (value == ChainStepKey.Measure)
                return "measure";
            if (value == ChainStepKey.Check)
                return "check";
            if (value == ChainStepKey.Approve)
                return "approve";
            if (value == ChainStepKey.Value)
                return "value";
            if (value == ChainStepKey.Certify)
                return "certify";
            // This is reached only by a cast integer outside 1 to 5, such as (ChainStepKey)0. The
            // enum has no member with value 0, so default(ChainStepKey) ends up here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ChainStepKey" />
    /// </summary>
    public class ChainStepKeyJsonConverter : JsonConverter<ChainStepKey>
    {
        /// <summary>
        /// Deserializes json to <see cref="ChainStepKey" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ChainStepKey Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws for non-string tokens such
            // as numbers.
            string? rawValue = reader.GetString();
            ChainStepKey? result = rawValue == null ? null : ChainStepKeyValueConverter.FromStringOrDefault(rawValue);
            // A null token or an unrecognised string becomes a JsonException, which the serializer
            // reports as invalid JSON.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ChainStepKey" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="chainStepKey"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ChainStepKey chainStepKey, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ChainStepKeyValueConverter.ToJsonValue(chainStepKey).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ChainStepKey" />
    /// </summary>
    public class ChainStepKeyNullableJsonConverter : JsonConverter<ChainStepKey?>
    {
        /// <summary>
        /// Deserializes json to <see cref="ChainStepKey" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ChainStepKey? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only the nullable converter accepts a JSON null. An unknown string still throws a
            // JsonException here.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            ChainStepKey? result = rawValue == null ? null : ChainStepKeyValueConverter.FromStringOrDefault(rawValue);
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ChainStepKey" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="chainStepKey"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ChainStepKey? chainStepKey, JsonSerializerOptions options)
        {
            if (chainStepKey == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(ChainStepKeyValueConverter.ToJsonValue(chainStepKey.Value).ToString());
        }
    }
}
