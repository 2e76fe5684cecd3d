/*
 * Converts between a JSON object and WeatherOutlookPlace. Read walks the tokens from the opening
 * brace to its matching close and collects six top-level keys into Option wrappers. It then checks
 * that each key was present and non-null before calling the constructor, so any gap ends in an
 * exception instead of a half-filled object. Write opens the object and leaves the keys to
 * WriteProperties, which formats both timestamps with FromFormat and ToFormat instead of the
 * serializer options that Read parses them with.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WeatherOutlookPlace" />
    /// </summary>
    public class WeatherOutlookPlaceJsonConverter : JsonConverter<WeatherOutlookPlace>
    {
        /// <summary>
        /// The format to use to serialize From
        /// </summary>
        public string FromFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        
        /// <summary>
        /// The format to use to serialize To
        /// </summary>
        public string ToFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        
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
        public override WeatherOutlookPlace Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth anchors the loop: the end token at this depth closes the value,
            // and only names one level deeper are its own keys. For an object at depth 0, its keys
            // sit at depth 1, while keys of nested objects sit deeper and are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            // A string, number, boolean or null in place of an object is rejected before anything
            // is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, which lets the checks after the loop tell a key that never
            // appeared from one sent as JSON null.
            Option<string?> place = default;
            Option<bool?> pin = default;
            Option<DateTimeOffset?> from = default;
            Option<DateTimeOffset?> to = default;
            Option<int?> count = default;
            Option<bool?> thunder = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value so each case below reads it in place; a key sent twice
                    // keeps its last value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "place":
                            // A JSON null gives null here, which is kept and rejected after the
                            // loop; a number or boolean makes GetString throw
                            // InvalidOperationException.
                            place = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "pin":
                            // A JSON null is stored as an explicit null so the key still counts as
                            // present.
                            pin = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "from":
                            // Parsing goes through jsonSerializerOptions, so a DateTimeOffset
                            // converter registered there decides which text is accepted.
                            from = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "to":
                            to = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "count":
                            // GetInt32 throws FormatException for a value such as 2.5 or
                            // 3000000000 that does not fit an int.
                            count = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "thunder":
                            thunder = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are skipped; if their value is an object or array, its
                        // inner keys fail the depth test above.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all six keys before any null check, so a body with place
            // null and pin missing reports pin missing as an ArgumentException.
            if (!place.IsSet)
                throw new ArgumentException("Property is required for class WeatherOutlookPlace.", nameof(place));

            if (!pin.IsSet)
                throw new ArgumentException("Property is required for class WeatherOutlookPlace.", nameof(pin));

            if (!from.IsSet)
                throw new ArgumentException("Property is required for class WeatherOutlookPlace.", nameof(from));

            if (!to.IsSet)
                throw new ArgumentException("Property is required for class WeatherOutlookPlace.", nameof(to));

            if (!count.IsSet)
                throw new ArgumentException("Property is required for class WeatherOutlookPlace.", nameof(count));

            if (!thunder.IsSet)
                throw new ArgumentException("Property is required for class WeatherOutlookPlace.", nameof(thunder));

            if (place.IsSet && place.Value == null)
                throw new ArgumentNullException(nameof(place), "Property is not nullable for class WeatherOutlookPlace.");

            if (pin.IsSet && pin.Value == null)
                throw new ArgumentNullException(nameof(pin), "Property is not nullable for class WeatherOutlookPlace.");

            if (from.IsSet && from.Value == null)
                throw new ArgumentNullException(nameof(from), "Property is not nullable for class WeatherOutlookPlace.");

            if (to.IsSet && to.Value == null)
                throw new ArgumentNullException(nameof(to), "Property is not nullable for class WeatherOutlookPlace.");

            if (count.IsSet && count.Value == null)
                throw new ArgumentNullException(nameof(count), "Property is not nullable for class WeatherOutlookPlace.");

            if (thunder.IsSet && thunder.Value == null)
                throw new ArgumentNullException(nameof(thunder), "Property is not nullable for class WeatherOutlookPlace.");

            // The checks above leave a non-null value in each wrapper, so this unwrapping cannot
            // hit null.
            return new WeatherOutlookPlace(place.Value!, pin.Value!.Value!, from.Value!.Value!, to.Value!.Value!, count.Value!.Value!, thunder.Value!.Value!);
        }

        /// <summary>
        /// Writes the WeatherOutlookPlace to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherOutlookPlace"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            WeatherOutlookPlace weatherOutlookPlace,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes keys without braces, so a caller with an object already open
            // can call it directly to add these keys.
            writer.WriteStartObject();

            WriteProperties(writer, weatherOutlookPlace, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of WeatherOutlookPlace to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherOutlookPlace"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            WeatherOutlookPlace weatherOutlookPlace,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Runs before any key is written, but after Write has already opened the object.
            if (weatherOutlookPlace.Place == null)
                throw new ArgumentNullException(nameof(weatherOutlookPlace.Place), "Property is required for class WeatherOutlookPlace.");

            writer.WriteString("place", weatherOutlookPlace.Place);
            writer.WriteBoolean("pin", weatherOutlookPlace.Pin);
            // Quoted separators and the invariant culture keep the output the same under any
            // thread culture; an offset of +02:00 gives a tail such as 14:05:09.1230000+02:00,
            // seven fractional digits followed by the offset from K.
            writer.WriteString("from", weatherOutlookPlace.From.ToString(FromFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("to", weatherOutlookPlace.To.ToString(ToFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteNumber("count", weatherOutlookPlace.Count);
            writer.WriteBoolean("thunder", weatherOutlookPlace.Thunder);
        }
    }
}
