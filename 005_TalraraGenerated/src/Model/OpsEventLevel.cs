using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines OpsEventLevel
    /// </summary>
    public enum OpsEventLevel
    {
        /// <summary>
        /// Enum Debug for value: debug
        /// </summary>
        Debug = 1,

        /// <summary>
        /// Enum Info for value: info
        /// </summary>
        Info = 2,

        /// <summary>
        /// Enum Warn for value: warn
        /// </summary>
        Warn = 3,

        /// <summary>
        /// Enum Error for value: error
        /// </summary>
        Error = 4,

        /// <summary>
        /// Enum Fatal for value: fatal
        /// </summary>
        Fatal = 5
    }

    /// <summary>
    /// Converts <see cref="OpsEventLevel"/> to and from the JSON value
    /// </summary>
    public static class OpsEventLevelValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="OpsEventLevel"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static OpsEventLevel FromString(string value)
        {
            // The match is exact. "WARN" or "warning" is not accepted and throws below.
            if (value.Equals("debug"))
                return OpsEventLevel.Debug;

            if (value.Equals("info"))
                return OpsEventLevel.Info;

            if (value.Equals("warn"))
                return OpsEventLevel.Warn;

            // "error" is also a valid OpsEventKind string, but the two enums are parsed
            // separately, so the text only has meaning within its own property.
            if (value.Equals("error"))
                return OpsEventLevel.Error;

            if (value.Equals("fatal"))
                return OpsEventLevel.Fatal;

            // Unknown text throws NotImplementedException, and a null value throws before any
            // comparison is made.
            throw new NotImplementedException($"Could not convert value to type OpsEventLevel: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="OpsEventLevel"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static OpsEventLevel? FromStringOrDefault(string value)
        {
            if (value.Equals("debug"))
                return OpsEventLevel.Debug;

            if (value.Equals("info"))
                return OpsEventLevel.Info;

            if (value.Equals("warn"))
                return OpsEventLevel.Warn;

            if (value.Equals("error"))
                return OpsEventLevel.Error;

            if (value.Equals("fatal"))
                return OpsEventLevel.Fatal;

            // A null result lets the converters report unknown text as JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="OpsEventLevel"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(OpsEventLevel value)
        {
            // The numeric values 1 to 5 rise with severity, but only the strings below go on the
            // wire, so reordering the numbers does not change the JSON.
            if (value == OpsEventLevel.Debug)
                return "debug";

            if (value == OpsEventLevel.Info)
                return "info";

            if (value == OpsEventLevel.Warn)
                return "warn";

            if (value == OpsEventLevel.Error)
                return "error";

            if (value == OpsEventLevel.Fatal)
                return "fatal";

            // This is also reached for (OpsEventLevel)0 and any other undefined cast.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Type for handling the deserialization and serialization of the model
    /// </summary>
    public class OpsEventLevelJsonConverter : global::System.Text.Json.Serialization.JsonConverter<OpsEventLevel>
    {
        /// <summary>
        /// Deserializes json to <see cref="OpsEventLevel"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override OpsEventLevel Read(ref global::System.Text.Json.Utf8JsonReader reader, Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw InvalidOperationException, while unknown
            // text throws JsonException.
            if (reader.GetString() is string rawValue && OpsEventLevelValueConverter.FromStringOrDefault(rawValue) is OpsEventLevel result)
                return result;

            throw new global::System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes an <see cref="OpsEventLevel"/> to json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventLevel"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, OpsEventLevel opsEventLevel, global::System.Text.Json.JsonSerializerOptions options)
        {
            writer.WriteStringValue(OpsEventLevelValueConverter.ToJsonValue(opsEventLevel).ToString());
        }
    }

    /// <summary>
    /// A Type for handling the deserialization and serialization of the model
    /// </summary>
    public class OpsEventLevelNullableJsonConverter : global::System.Text.Json.Serialization.JsonConverter<OpsEventLevel?>
    {
        /// <summary>
        /// Deserializes json to <see cref="OpsEventLevel"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override OpsEventLevel? Read(ref global::System.Text.Json.Utf8JsonReader reader, Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
        {
            // A JSON null returns null here rather than throwing. The OpsEvent reader then turns
            // it into ArgumentNullException.
            if (reader.TokenType == global::System.Text.Json.JsonTokenType.Null)
                return null;

            if (reader.GetString() is string rawValue && OpsEventLevelValueConverter.FromStringOrDefault(rawValue) is OpsEventLevel result)
                return result;

            throw new global::System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="OpsEventLevel"/> as json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventLevel"></param>
        /// <param name="options"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, OpsEventLevel? opsEventLevel, global::System.Text.Json.JsonSerializerOptions options)
        {
            // A null level is written as JSON null.
            if (opsEventLevel == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(OpsEventLevelValueConverter.ToJsonValue(opsEventLevel.Value).ToString());
        }
    }
}
