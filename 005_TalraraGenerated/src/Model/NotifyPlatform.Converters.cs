/*
 * Maps the five NotifyPlatform members to the lowercase JSON strings android, ios, macos, windows
 * and web and back. That mapping is exposed through System.Text.Json converters for NotifyPlatform
 * and NotifyPlatform?. Readers go through FromStringOrDefault and raise JsonException when it
 * yields null; writers go through ToJsonValue.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="NotifyPlatform" /> to and from the JSON value
    /// </summary>
    public static class NotifyPlatformValueConverter
    {
        /// <summary>
        /// Comparison is ordinal and case-sensitive, so "iOS" or "Windows" match nothing and fall
        /// through to the NotImplementedException.
        /// </summary>
        public static NotifyPlatform FromString(string value)
        {
            if (value.Equals("android"))
                return NotifyPlatform.Android;

            if (value.Equals("ios"))
                return NotifyPlatform.Ios;

            if (value.Equals("macos"))
                return NotifyPlatform.Macos;

            if (value.Equals("windows"))
                return NotifyPlatform.Windows;

            if (value.Equals("web"))
                return NotifyPlatform.Web;

            throw new NotImplementedException("Could not convert value to type NotifyPlatform: '" + value + "'");
        }

        /// <summary>
        /// Returns null instead of throwing for an unmatched string, and the converters turn that
        /// null into JsonException.
        /// </summary>
        public static NotifyPlatform? FromStringOrDefault(string value)
        {
            if (value.Equals("android"))
                return NotifyPlatform.Android;

            if (value.Equals("ios"))
                return NotifyPlatform.Ios;

            if (value.Equals("macos"))
                return NotifyPlatform.Macos;

            if (value.Equals("windows"))
                return NotifyPlatform.Windows;

            if (value.Equals("web"))
                return NotifyPlatform.Web;

            return null;
        }

        /// <summary>
        /// Every path returns a literal or throws. Because the members run from 1 to 5,
        /// default(NotifyPlatform), which is 0, and (NotifyPlatform)6 both reach the throw below.
        /// </summary>
        public static string? ToJsonValue(NotifyPlatform value)
        {
            if (value == NotifyPlatform.Android)
                return "android";

            if (value == NotifyPlatform.Ios)
                return "ios";

            if (value == NotifyPlatform.Macos)
                return "macos";

            if (value == NotifyPlatform.Windows)
                return "windows";

            if (value == NotifyPlatform.Web)
                return "web";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="NotifyPlatform" />
    /// </summary>
    public class NotifyPlatformJsonConverter : JsonConverter<NotifyPlatform>
    {
        public override NotifyPlatform Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // There is no null-token check here: a JSON null gives a null rawValue and so a
            // JsonException, and a number token makes GetString throw InvalidOperationException.
            string? rawValue = reader.GetString();
            NotifyPlatform? value = rawValue == null ? null : NotifyPlatformValueConverter.FromStringOrDefault(rawValue);

            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        public override void Write(Utf8JsonWriter writer, NotifyPlatform notifyPlatform, JsonSerializerOptions options)
        {
            writer.WriteStringValue(NotifyPlatformValueConverter.ToJsonValue(notifyPlatform).ToString());
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="NotifyPlatform" />
    /// </summary>
    public class NotifyPlatformNullableJsonConverter : JsonConverter<NotifyPlatform?>
    {
        public override NotifyPlatform? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only the nullable converter maps a JSON null to a null NotifyPlatform?; any string
            // must still match one of the five values.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            NotifyPlatform? value = rawValue == null ? null : NotifyPlatformValueConverter.FromStringOrDefault(rawValue);

            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        public override void Write(Utf8JsonWriter writer, NotifyPlatform? notifyPlatform, JsonSerializerOptions options)
        {
            // Null is written as a JSON null literal; otherwise, for example, Macos is written as
            // "macos".
            if (notifyPlatform == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(NotifyPlatformValueConverter.ToJsonValue(notifyPlatform.Value).ToString());
        }
    }
}
