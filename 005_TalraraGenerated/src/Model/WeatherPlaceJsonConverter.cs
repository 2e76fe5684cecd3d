/*
 * Converts between a JSON object and WeatherPlace. Read collects place, pin and projects from the
 * object's own keys into Option wrappers, then requires each to be present and non-null before
 * constructing. Write emits the three keys inside braces, with WriteProperties doing the key
 * writing.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WeatherPlace" />
    /// </summary>
    public class WeatherPlaceJsonConverter : JsonConverter<WeatherPlace>
    {
        /// <summary>
        /// Returns the value converted to the specified Type
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override WeatherPlace Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only property names one level below this depth are read as keys, and the end token
            // back at this depth stops the loop, so nested objects inside an unknown key's value
            // are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            // Anything but an object or array start is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset by default; after the loop, unset means the key never appeared, while set with
            // null means it was sent as JSON null.
            Option<string?> place = default;
            Option<bool?> pin = default;
            Option<int?> projects = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value; a key sent twice keeps its last value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "place":
                            // GetString returns null for JSON null and throws
                            // InvalidOperationException for numbers or booleans.
                            place = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "pin":
                            pin = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "projects":
                            // A JSON null is kept as an explicit null; GetInt32 throws
                            // FormatException for values such as 1.5 that do not fit an int.
                            projects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing keys are reported before null ones: a body with place null, pin given and
            // projects missing fails on projects with ArgumentException.
            if (!place.IsSet)
                throw new ArgumentException("Property is required for class WeatherPlace.", nameof(place));

            if (!pin.IsSet)
                throw new ArgumentException("Property is required for class WeatherPlace.", nameof(pin));

            if (!projects.IsSet)
                throw new ArgumentException("Property is required for class WeatherPlace.", nameof(projects));

            if (place.IsSet && place.Value == null)
                throw new ArgumentNullException(nameof(place), "Property is not nullable for class WeatherPlace.");

            if (pin.IsSet && pin.Value == null)
                throw new ArgumentNullException(nameof(pin), "Property is not nullable for class WeatherPlace.");

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class WeatherPlace.");

            // The rule that projects be at least 1 lives in WeatherPlace's Validate, not here, so
            // a value of 0 is accepted by this converter.
            return new WeatherPlace(place.Value!, pin.Value!.Value!, projects.Value!.Value!);
        }

        /// <summary>
        /// Writes the WeatherPlace to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherPlace"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            WeatherPlace weatherPlace,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties adds no braces, so it can also write these keys into an object the
            // caller has already opened.
            WriteProperties(writer, weatherPlace, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of WeatherPlace to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherPlace"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WeatherPlace weatherPlace,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before any key is written, though Write has already opened the object.
            if (weatherPlace.Place == null)
                throw new ArgumentNullException(nameof(weatherPlace.Place), "Property is required for class WeatherPlace.");

            writer.WriteString("place", weatherPlace.Place);
            writer.WriteBoolean("pin", weatherPlace.Pin);
            writer.WriteNumber("projects", weatherPlace.Projects);
        }
    }
}
