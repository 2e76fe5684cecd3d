/*
 * Converts WriteOkWeatherAlerts to and from a JSON object holding a string "kind" and a nested
 * "value". Read scans only the direct members of the object it starts on. It keeps each found
 * field in an Option, so a missing field and a null field fail with different exceptions, then
 * checks both and builds the model through its two-argument constructor. Write opens an object and
 * hands the body to WriteProperties, which is public so a composite converter can write these
 * members into an object it has already opened.
 */
using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="WriteOkWeatherAlerts" />
/// </summary>
public class WriteOkWeatherAlertsJsonConverter : JsonConverter<WriteOkWeatherAlerts>
{
    /// <summary>
    /// A Json reader.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="JsonException"></exception>
    /// <returns></returns>
    public override WriteOkWeatherAlerts Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks this object's own level: for a top-level object it
        // is 0, and its property names sit at depth 1.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start can hold the two members, so a scalar token is rejected
        // before any reading.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<WriteOkWeatherAlerts.KindEnum?> kind = default;
        Option<WeatherAlerts> value = default;

        while (utf8JsonReader.Read())
        {
            // Stopping on the matching end token at the same depth leaves the reader on it, as the
            // serializer expects when Read returns; end tokens of nested values are deeper and do
            // not stop the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values, such as the members of an unknown property's object,
            // fail this depth test and are stepped over token by token.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name to its value token so the cases below read the
                // value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        // GetString yields null for a JSON null, which leaves kind unset so the
                        // required check below throws ArgumentException; a number or other
                        // non-string token makes GetString throw instead.
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            WriteOkWeatherAlerts.KindEnum? kindValue = WriteOkWeatherAlerts.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();
                            kind = new Option<WriteOkWeatherAlerts.KindEnum?>(kindValue);
                        }
                        break;
                    case "value":
                        // Deserialize consumes the whole nested value and stops on its last token,
                        // so the loop resumes after it; a JSON null here produces a set Option
                        // with a null payload, which is caught below.
                        value = new Option<WeatherAlerts>(JsonSerializer.Deserialize<WeatherAlerts>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing member is reported as ArgumentException before the null checks run, so absence
        // and null stay distinguishable to callers.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class WriteOkWeatherAlerts.", nameof(kind));

        if (!value.IsSet)
            throw new ArgumentException("Property is required for class WriteOkWeatherAlerts.", nameof(value));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOkWeatherAlerts.");

        if (value.IsSet && value.Value == null)
            throw new ArgumentNullException(nameof(value), "Property is not nullable for class WriteOkWeatherAlerts.");

        // kind.Value is a nullable enum, so the second .Value unwraps it; the checks above
        // guarantee both payloads are non-null here.
        return new WriteOkWeatherAlerts(kind.Value!.Value, value.Value!);
    }

    /// <summary>
    /// A Json writer.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOkWeatherAlerts"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WriteOkWeatherAlerts writeOkWeatherAlerts, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, writeOkWeatherAlerts, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// A Json writer for properties.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOkWeatherAlerts"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, WriteOkWeatherAlerts writeOkWeatherAlerts, JsonSerializerOptions jsonSerializerOptions)
    {
        // The check runs before anything is written by this method, so when called from Write a
        // null Value leaves only the start-object token in the output.
        if (writeOkWeatherAlerts.Value == null)
            throw new ArgumentNullException(nameof(writeOkWeatherAlerts.Value), "Property is required for class WriteOkWeatherAlerts.");

        var kindRawValue = WriteOkWeatherAlerts.KindEnumToJsonValue(writeOkWeatherAlerts.Kind);
        writer.WriteString("kind", kindRawValue);

        writer.WritePropertyName("value");
        // Serializing with the caller's options lets whatever converter is registered for
        // WeatherAlerts write the nested value.
        JsonSerializer.Serialize(writer, writeOkWeatherAlerts.Value, jsonSerializerOptions);
    }
}
