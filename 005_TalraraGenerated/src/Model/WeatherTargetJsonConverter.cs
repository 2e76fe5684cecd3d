/*
 * Converts a WeatherTarget to and from JSON with System.Text.Json. Read walks the reader token by
 * token, collects each known top-level property into an Option local, then checks that type,
 * source and validUntil are present and that no present property is null before building the
 * model. Optional properties go to the constructor still wrapped in their Option, so the model
 * keeps track of which keys appeared. Write opens an object and calls WriteProperties, which
 * writes the three required keys every time and each optional key only when its Option is set. The
 * date formats are used only when writing.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WeatherTarget" />
    /// </summary>
    public class WeatherTargetJsonConverter : JsonConverter<WeatherTarget>
    {
        /// <summary>
        /// The format to use to serialize ValidUntil
        /// </summary>
        public string ValidUntilFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize OnsetAt
        /// </summary>
        public string OnsetAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize PrevOnsetAt
        /// </summary>
        public string PrevOnsetAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";


        /// <summary>
        /// Returns a WeatherTarget from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WeatherTarget Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find the closing token that belongs to this value,
            // and lets it tell top-level property names apart from names nested deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a JSON null or a bare string, fails here with a
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop knows whether EndObject or EndArray closes the input.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default Option until its key is read, so IsSet later tells
            // an absent key apart from one that was present with a null value.
            Option<WeatherAlertType?> type = default;
            Option<WeatherTarget.SourceEnum?> source = default;
            Option<DateTimeOffset?> validUntil = default;
            Option<string> place = default;
            Option<bool?> pin = default;
            Option<DateTimeOffset?> onsetAt = default;
            Option<DateTimeOffset?> prevOnsetAt = default;
            Option<int?> count = default;
            Option<bool?> thunder = default;
            Option<List<WeatherOutlookPlace>> places = default;
            Option<List<string>> projectIds = default;
            Option<WeatherTarget.ScreenEnum?> screen = default;
            Option<string> projectId = default;

        while (utf8JsonReader.Read())
        {
            // Nested objects that the default case passes over close at a deeper depth, so only
            // this object's own EndObject ends the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start are handled. An array input never meets this
            // test: its element objects sit one level down and their names two levels down, so
            // nothing is collected and the required check for type throws.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token. Each case reads from there, and a Deserialize call
                // leaves the reader on the value's last token, so the next Read continues after
                // it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "type":
                        // Uses whichever converter the options supply for WeatherAlertType.
                        type = new Option<WeatherAlertType?>(JsonSerializer.Deserialize<WeatherAlertType?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "source":
                        // A JSON null leaves source unset, so it fails later as a missing required
                        // property rather than as a null one. A string that
                        // SourceEnumFromStringOrDefault does not recognise throws a JsonException
                        // at once.
                        string? sourceRawValue = utf8JsonReader.GetString();
                        if (sourceRawValue != null)
                        {
                            WeatherTarget.SourceEnum? sourceInternalValue = WeatherTarget.SourceEnumFromStringOrDefault(sourceRawValue);
                            if (sourceInternalValue == null)
                                throw new JsonException();
                            source = new Option<WeatherTarget.SourceEnum?>(sourceInternalValue);
                        }
                        break;
                    case "validUntil":
                        // Read as a non-nullable DateTimeOffset, so a JSON null fails inside the
                        // serializer. Parsing depends on the options, not on ValidUntilFormat.
                        validUntil = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "place":
                        // A JSON null gives null here, and the Option still counts as set, so the
                        // place null check below rejects it.
                        place = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "pin":
                        // A null token gives a set Option holding null, which the pin check below
                        // rejects. Any other non-boolean token makes GetBoolean throw.
                        pin = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "onsetAt":
                        onsetAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "prevOnsetAt":
                        prevOnsetAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "count":
                        // GetInt32 throws when the number does not fit an int, as with 1.5 or
                        // 3000000000.
                        count = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "thunder":
                        thunder = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "places":
                        // Each element goes through whatever converter the options give for
                        // WeatherOutlookPlace.
                        places = new Option<List<WeatherOutlookPlace>>(JsonSerializer.Deserialize<List<WeatherOutlookPlace>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "projectIds":
                        projectIds = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "screen":
                        // Handled the same way as source: null leaves screen unset, which is
                        // allowed because screen is optional, and an unknown string throws a
                        // JsonException.
                        string? screenRawValue = utf8JsonReader.GetString();
                        if (screenRawValue != null)
                        {
                            WeatherTarget.ScreenEnum? screenInternalValue = WeatherTarget.ScreenEnumFromStringOrDefault(screenRawValue);
                            if (screenInternalValue == null)
                                throw new JsonException();
                            screen = new Option<WeatherTarget.ScreenEnum?>(screenInternalValue);
                        }
                        break;
                    case "projectId":
                        projectId = new Option<string>(utf8JsonReader.GetString());
                        break;
                    // Unknown keys are ignored. The value of an unknown key is not skipped here;
                    // the loop walks through its tokens, and the depth test keeps names inside it
                    // from matching.
                    default:
                        break;
                }
            }
        }

            // Only these three keys must appear. Every other key may be left out.
            if (type.IsSet == false)
                throw new ArgumentException("Property is required for class WeatherTarget.", nameof(type));

            if (source.IsSet == false)
                throw new ArgumentException("Property is required for class WeatherTarget.", nameof(source));

            if (validUntil.IsSet == false)
                throw new ArgumentException("Property is required for class WeatherTarget.", nameof(validUntil));

            // Absent optional keys pass these checks. A key that appeared with a null value is
            // rejected for both required and optional properties.
            if (type.IsSet && type.Value.IsNull())
                throw new ArgumentNullException(nameof(type), "Property is not nullable for class WeatherTarget.");

            if (source.IsSet && source.Value.IsNull())
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class WeatherTarget.");

            if (validUntil.IsSet && validUntil.Value.IsNull())
                throw new ArgumentNullException(nameof(validUntil), "Property is not nullable for class WeatherTarget.");

            if (place.IsSet && place.Value == null)
                throw new ArgumentNullException(nameof(place), "Property is not nullable for class WeatherTarget.");

            if (pin.IsSet && pin.Value.IsNull())
                throw new ArgumentNullException(nameof(pin), "Property is not nullable for class WeatherTarget.");

            if (onsetAt.IsSet && onsetAt.Value.IsNull())
                throw new ArgumentNullException(nameof(onsetAt), "Property is not nullable for class WeatherTarget.");

            if (prevOnsetAt.IsSet && prevOnsetAt.Value.IsNull())
                throw new ArgumentNullException(nameof(prevOnsetAt), "Property is not nullable for class WeatherTarget.");

            if (count.IsSet && count.Value.IsNull())
                throw new ArgumentNullException(nameof(count), "Property is not nullable for class WeatherTarget.");

            if (thunder.IsSet && thunder.Value.IsNull())
                throw new ArgumentNullException(nameof(thunder), "Property is not nullable for class WeatherTarget.");

            if (places.IsSet && places.Value == null)
                throw new ArgumentNullException(nameof(places), "Property is not nullable for class WeatherTarget.");

            if (projectIds.IsSet && projectIds.Value == null)
                throw new ArgumentNullException(nameof(projectIds), "Property is not nullable for class WeatherTarget.");

            if (screen.IsSet && screen.Value.IsNull())
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class WeatherTarget.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class WeatherTarget.");

            // Required values are unwrapped twice, first from the Option and then from the
            // Nullable. Optional values pass as Options so that Write can omit the ones that never
            // appeared.
            return new WeatherTarget(type.Value.Value, source.Value.Value, validUntil.Value.Value, place, pin, onsetAt, prevOnsetAt, count, thunder, places, projectIds, screen, projectId);
        }

        /// <summary>
        /// Serializes a WeatherTarget
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherTarget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WeatherTarget weatherTarget, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the enclosing braces, and WriteProperties writes only the members.
            writer.WriteStartObject();

            // WriteProperties is public, so a caller can add these members to an object it has
            // already opened.
            WriteProperties(writer, weatherTarget, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WeatherTarget
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherTarget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WeatherTarget weatherTarget, JsonSerializerOptions jsonSerializerOptions)
        {
            // Reference-typed optionals that are set but null throw before any property is
            // written.
            if (weatherTarget.PlaceOption.IsSet && weatherTarget.Place == null)
                throw new ArgumentNullException(nameof(weatherTarget.Place), "Property is required for class WeatherTarget.");

            if (weatherTarget.PlacesOption.IsSet && weatherTarget.Places == null)
                throw new ArgumentNullException(nameof(weatherTarget.Places), "Property is required for class WeatherTarget.");

            if (weatherTarget.ProjectIdsOption.IsSet && weatherTarget.ProjectIds == null)
                throw new ArgumentNullException(nameof(weatherTarget.ProjectIds), "Property is required for class WeatherTarget.");

            if (weatherTarget.ProjectIdOption.IsSet && weatherTarget.ProjectId == null)
                throw new ArgumentNullException(nameof(weatherTarget.ProjectId), "Property is required for class WeatherTarget.");

            // Enum values pass through their mapping helpers into JSON strings. Type and source
            // are written every time.
            string? typeRawValue = WeatherAlertTypeValueConverter.ToJsonValue(weatherTarget.Type);
            writer.WriteString("type", typeRawValue);

            var sourceRawValue = WeatherTarget.SourceEnumToJsonValue(weatherTarget.Source);
            writer.WriteString("source", sourceRawValue);
            // With the invariant culture the text does not depend on the thread's culture. It
            // holds seven fractional-second digits and then the offset.
            writer.WriteString("validUntil", weatherTarget.ValidUntil.ToString(ValidUntilFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Optional keys are written only when set, so a value read without a key is written
            // back without it.
            if (weatherTarget.PlaceOption.IsSet)
                    writer.WriteString("place", weatherTarget.Place);

            // A set Option is expected to hold a value. If a set PinOption held null,
            // Nullable.Value would throw InvalidOperationException. The same holds for the other
            // value-typed optionals below.
            if (weatherTarget.PinOption.IsSet)
                writer.WriteBoolean("pin", weatherTarget.PinOption.Value!.Value);

            if (weatherTarget.OnsetAtOption.IsSet)
                writer.WriteString("onsetAt", weatherTarget.OnsetAtOption.Value!.Value.ToString(OnsetAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (weatherTarget.PrevOnsetAtOption.IsSet)
                writer.WriteString("prevOnsetAt", weatherTarget.PrevOnsetAtOption.Value!.Value.ToString(PrevOnsetAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (weatherTarget.CountOption.IsSet)
                writer.WriteNumber("count", weatherTarget.CountOption.Value!.Value);

            if (weatherTarget.ThunderOption.IsSet)
                writer.WriteBoolean("thunder", weatherTarget.ThunderOption.Value!.Value);

            if (weatherTarget.PlacesOption.IsSet)
            {
                // The list goes through the serializer, so each element uses the converter the
                // options give for its type.
                writer.WritePropertyName("places");
                JsonSerializer.Serialize(writer, weatherTarget.Places, jsonSerializerOptions);
            }
            if (weatherTarget.ProjectIdsOption.IsSet)
            {
                writer.WritePropertyName("projectIds");
                JsonSerializer.Serialize(writer, weatherTarget.ProjectIds, jsonSerializerOptions);
            }
            if (weatherTarget.ScreenOption.IsSet)
            {
                // ScreenEnumToJsonValue maps the enum to its JSON string.
                string? screenRawValue = WeatherTarget.ScreenEnumToJsonValue(weatherTarget.ScreenOption.Value!.Value);
                writer.WriteString("screen", screenRawValue);
            }

            if (weatherTarget.ProjectIdOption.IsSet)
                    writer.WriteString("projectId", weatherTarget.ProjectId);
        }
    }
}
