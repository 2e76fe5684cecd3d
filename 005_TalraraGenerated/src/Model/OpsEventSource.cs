namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines OpsEventSource
    /// </summary>
    public enum OpsEventSource
    {
        /// <summary>
        /// Enum Web for value: web
        /// </summary>
        Web = 1,

        /// <summary>
        /// Enum Android for value: android
        /// </summary>
        Android = 2,

        /// <summary>
        /// Enum Ios for value: ios
        /// </summary>
        Ios = 3,

        /// <summary>
        /// Enum Windows for value: windows
        /// </summary>
        Windows = 4,

        /// <summary>
        /// Enum Edge for value: edge
        /// </summary>
        Edge = 5,

        /// <summary>
        /// Enum Worker for value: worker
        /// </summary>
        Worker = 6
    }

    /// <summary>
    /// Converts <see cref="OpsEventSource"/> to and from the JSON value
    /// </summary>
    public static class OpsEventSourceValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="OpsEventSource"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static OpsEventSource FromString(string value)
        {
            // Matching is exact and case-sensitive, so "Web" or "WEB" is not recognised.
            if (value.Equals("web"))
                return OpsEventSource.Web;

            if (value.Equals("android"))
                return OpsEventSource.Android;

            if (value.Equals("ios"))
                return OpsEventSource.Ios;

            if (value.Equals("windows"))
                return OpsEventSource.Windows;

            if (value.Equals("edge"))
                return OpsEventSource.Edge;

            if (value.Equals("worker"))
                return OpsEventSource.Worker;

            // An unknown string throws NotImplementedException, not JsonException. Callers reading
            // JSON use FromStringOrDefault instead.
            throw new System.NotImplementedException($"Could not convert value to type OpsEventSource: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="OpsEventSource"/>, null if invalid
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static OpsEventSource? FromStringOrDefault(string value)
        {
            // This matches the same strings as FromString but returns null instead of throwing.
            if (value.Equals("web"))
                return OpsEventSource.Web;

            if (value.Equals("android"))
                return OpsEventSource.Android;

            if (value.Equals("ios"))
                return OpsEventSource.Ios;

            if (value.Equals("windows"))
                return OpsEventSource.Windows;

            if (value.Equals("edge"))
                return OpsEventSource.Edge;

            if (value.Equals("worker"))
                return OpsEventSource.Worker;

            return null;
        }

        /// <summary>
        /// Converts <see cref="OpsEventSource"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(OpsEventSource value)
        {
            // The members start at 1, so default(OpsEventSource), which is 0, matches none of them
            // and reaches the throw.
            if (value == OpsEventSource.Web)
                return "web";

            if (value == OpsEventSource.Android)
                return "android";

            if (value == OpsEventSource.Ios)
                return "ios";

            if (value == OpsEventSource.Windows)
                return "windows";

            if (value == OpsEventSource.Edge)
                return "edge";

            if (value == OpsEventSource.Worker)
                return "worker";

            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OpsEventSource"/>
    /// </summary>
    public class OpsEventSourceJsonConverter : System.Text.Json.Serialization.JsonConverter<OpsEventSource>
    {
        /// <summary>
        /// Returns a <see cref="OpsEventSource"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        public override OpsEventSource Read(ref System.Text.Json.Utf8JsonReader reader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // GetString throws on non-string tokens. A JSON null gives null, which becomes
            // JsonException because this type cannot be null.
            var enumString = reader.GetString();
            var enumResult = enumString != null
                ? OpsEventSourceValueConverter.FromStringOrDefault(enumString)
                : default(OpsEventSource?);

            // Unknown strings and null both end up as JsonException here.
            return enumResult ?? throw new System.Text.Json.JsonException();
        }

        /// <summary>
        /// Writes a <see cref="OpsEventSource"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventSource"></param>
        /// <param name="options"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, OpsEventSource opsEventSource, System.Text.Json.JsonSerializerOptions options)
        {
            writer.WriteStringValue(OpsEventSourceValueConverter.ToJsonValue(opsEventSource).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OpsEventSource?"/>
    /// </summary>
    public class OpsEventSourceNullableJsonConverter : System.Text.Json.Serialization.JsonConverter<OpsEventSource?>
    {
        /// <summary>
        /// Returns a <see cref="OpsEventSource?"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        public override OpsEventSource? Read(ref System.Text.Json.Utf8JsonReader reader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // Null is handled before GetString so that a JSON null maps to a null value instead of
            // an error.
            if (reader.TokenType == System.Text.Json.JsonTokenType.Null)
                return null;

            var enumString = reader.GetString();
            var enumResult = enumString != null
                ? OpsEventSourceValueConverter.FromStringOrDefault(enumString)
                : default(OpsEventSource?);

            // Unknown strings still throw here, so only null, not an unrecognised value, yields a
            // null result.
            return enumResult ?? throw new System.Text.Json.JsonException();
        }

        /// <summary>
        /// Writes a <see cref="OpsEventSource?"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventSource"></param>
        /// <param name="options"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, OpsEventSource? opsEventSource, System.Text.Json.JsonSerializerOptions options)
        {
            // A null value is written as a JSON null. Any other value is written as its lower-case
            // string.
            if (opsEventSource == null)
                writer.WriteNullValue();

            else
                writer.WriteStringValue(OpsEventSourceValueConverter.ToJsonValue(opsEventSource.Value).ToString());
        }
    }
}
