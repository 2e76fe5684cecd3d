using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines OpsEventKind
    /// </summary>
    public enum OpsEventKind
    {
        /// <summary>
        /// Enum Error for value: error
        /// </summary>
        Error = 1,

        /// <summary>
        /// Enum Perf for value: perf
        /// </summary>
        Perf = 2,

        /// <summary>
        /// Enum Vital for value: vital
        /// </summary>
        Vital = 3,

        /// <summary>
        /// Enum Edge for value: edge
        /// </summary>
        Edge = 4
    }

    /// <summary>
    /// Converts <see cref="OpsEventKind"/> to and from the JSON value
    /// </summary>
    public static class OpsEventKindValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="OpsEventKind"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static OpsEventKind FromString(string value)
        {
            // The match is ordinal and case-sensitive, so "Error" is not accepted. A null value
            // throws NullReferenceException.
            if (value.Equals("error"))
                return OpsEventKind.Error;

            if (value.Equals("perf"))
                return OpsEventKind.Perf;

            if (value.Equals("vital"))
                return OpsEventKind.Vital;

            if (value.Equals("edge"))
                return OpsEventKind.Edge;

            // Unknown text throws NotImplementedException, not a format or JSON exception, so
            // callers that expect JsonException will not catch it.
            throw new NotImplementedException($"Could not convert value to type OpsEventKind: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="OpsEventKind"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static OpsEventKind? FromStringOrDefault(string value)
        {
            if (value.Equals("error"))
                return OpsEventKind.Error;

            if (value.Equals("perf"))
                return OpsEventKind.Perf;

            if (value.Equals("vital"))
                return OpsEventKind.Vital;

            if (value.Equals("edge"))
                return OpsEventKind.Edge;

            // This returns null instead of throwing, which lets the JSON converters turn unknown
            // text into a JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="OpsEventKind"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(OpsEventKind value)
        {
            // Each member needs exactly one branch here. A member added to the enum without a
            // branch throws below when it is written.
            if (value == OpsEventKind.Error)
                return "error";

            if (value == OpsEventKind.Perf)
                return "perf";

            if (value == OpsEventKind.Vital)
                return "vital";

            if (value == OpsEventKind.Edge)
                return "edge";

            // This is also reached for an undefined numeric cast such as (OpsEventKind)0, since
            // the enum starts at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Type for handling the deserialization and serialization of the model
    /// </summary>
    public class OpsEventKindJsonConverter : global::System.Text.Json.Serialization.JsonConverter<OpsEventKind>
    {
        /// <summary>
        /// Deserializes json to <see cref="OpsEventKind"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override OpsEventKind Read(ref global::System.Text.Json.Utf8JsonReader reader, Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
        {
            // A JSON number makes GetString throw InvalidOperationException instead of
            // JsonException, and a JSON null falls through to JsonException.
            if (reader.GetString() is string rawValue && OpsEventKindValueConverter.FromStringOrDefault(rawValue) is OpsEventKind result)
                return result;

            throw new global::System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes an <see cref="OpsEventKind"/> to json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventKind"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, OpsEventKind opsEventKind, global::System.Text.Json.JsonSerializerOptions options)
        {
            writer.WriteStringValue(OpsEventKindValueConverter.ToJsonValue(opsEventKind).ToString());
        }
    }

    /// <summary>
    /// A Type for handling the deserialization and serialization of the model
    /// </summary>
    public class OpsEventKindNullableJsonConverter : global::System.Text.Json.Serialization.JsonConverter<OpsEventKind?>
    {
        /// <summary>
        /// Deserializes json to <see cref="OpsEventKind"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override OpsEventKind? Read(ref global::System.Text.Json.Utf8JsonReader reader, Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
        {
            // A JSON null becomes a null value. This is how the OpsEvent reader gets a set but
            // null kind, which it then rejects.
            if (reader.TokenType == global::System.Text.Json.JsonTokenType.Null)
                return null;

            if (reader.GetString() is string rawValue && OpsEventKindValueConverter.FromStringOrDefault(rawValue) is OpsEventKind result)
                return result;

            throw new global::System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="OpsEventKind"/> as json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventKind"></param>
        /// <param name="options"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, OpsEventKind? opsEventKind, global::System.Text.Json.JsonSerializerOptions options)
        {
            // A null value is written as JSON null and not left out.
            if (opsEventKind == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(OpsEventKindValueConverter.ToJsonValue(opsEventKind.Value).ToString());
        }
    }
}
