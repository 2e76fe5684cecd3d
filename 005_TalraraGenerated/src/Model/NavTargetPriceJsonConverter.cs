/*
 * Converts NavTargetPrice to and from JSON with System.Text.Json. Read walks one object's tokens,
 * records its top-level screen and priceId, and returns a new model only when both were present
 * and non-null. Write brackets WriteProperties with the object's start and end tokens, and
 * WriteProperties checks PriceId before writing both fields.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="NavTargetPrice" />
/// </summary>
public class NavTargetPriceJsonConverter : JsonConverter<NavTargetPrice>
{
    /// <summary>
    /// Deserializes json to <see cref="NavTargetPrice" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override NavTargetPrice Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the first token; the loop's end test and property test both compare against it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a bare string, fails immediately.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<NavTargetPrice.ScreenEnum?> screen = default;
        Option<string?> priceId = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Applies when the value began as an array. The elements directly inside are values,
            // not property names, so no field is captured from them.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Property names one level below the start are this object's fields; deeper ones
            // belong to nested values.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "screen":
                        string? screenRawValue = utf8JsonReader.GetString();
                        // A JSON null skips the mapping and leaves screen unset, so it fails as
                        // missing. A string other than "price" makes ScreenEnumFromStringOrDefault
                        // return null and throws JsonException.
                        if (screenRawValue != null)
                        {
                            NavTargetPrice.ScreenEnum? screenRawValueConverted = NavTargetPrice.ScreenEnumFromStringOrDefault(screenRawValue);

                            if (screenRawValueConverted == null)
                                throw new JsonException();

                            screen = new Option<NavTargetPrice.ScreenEnum?>(screenRawValueConverted);
                        }
                        break;
                    case "priceId":
                        // A JSON null is stored as set but null and rejected later, and a number
                        // makes GetString throw. Duplicates keep the last value.
                        priceId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // An absent field fails here with ArgumentException before the null checks.
        if (!screen.IsSet)
            throw new ArgumentException("Property is required for class NavTargetPrice.", nameof(screen));

        if (!priceId.IsSet)
            throw new ArgumentException("Property is required for class NavTargetPrice.", nameof(priceId));

        if (screen.IsSet && screen.Value == null)
            throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetPrice.");

        if (priceId.IsSet && priceId.Value == null)
            throw new ArgumentNullException(nameof(priceId), "Property is not nullable for class NavTargetPrice.");

        // Unwrapping cannot throw after the checks above.
        return new NavTargetPrice(screen.Value!.Value!, priceId.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="NavTargetPrice" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetPrice"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        NavTargetPrice navTargetPrice,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, navTargetPrice, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="NavTargetPrice" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="navTargetPrice"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        NavTargetPrice navTargetPrice,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // An empty PriceId passes; only null is rejected, and that happens before anything is
        // written.
        if (navTargetPrice.PriceId == null)
            throw new ArgumentNullException(nameof(navTargetPrice.PriceId), "Property is required for class NavTargetPrice.");

        // Only Price maps, to "price"; other enum values throw NotImplementedException.
        var screenRawValue = NavTargetPrice.ScreenEnumToJsonValue(navTargetPrice.Screen);
        writer.WriteString("screen", screenRawValue);
        writer.WriteString("priceId", navTargetPrice.PriceId);
    }
}
