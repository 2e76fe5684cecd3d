/*
 * Reads and writes the JSON form of WeatherAlerts: four booleans, a feed state, a list of places,
 * an integer count, a source value and a check time. Read scans one object's direct properties. It
 * reads simple values straight from the reader and hands state, places and checkedAt to
 * JsonSerializer with the caller's options. It then requires all nine fields to be present and
 * every field except checkedAt to be non-null. Write wraps WriteProperties in object braces, and
 * WriteProperties turns the enum fields into their string forms and formats checkedAt with
 * CheckedAtFormat.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WeatherAlerts" />
    /// </summary>
    public class WeatherAlertsJsonConverter : JsonConverter<WeatherAlerts>
    {
      /// <summary>
      /// The format to use to serialize CheckedAt
      /// </summary>
      public string CheckedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// Returns a WeatherAlerts from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WeatherAlerts Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop at its own closing token and pick out only
            // top-level property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted too. Its items are never property names one level down,
            // so every field stays unset and the first required check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts at the default Option, read by the checks below as missing. A JSON
            // null is stored as a set Option holding null, so absent and null give different
            // exceptions.
            Option<bool?> enabled = default;
            Option<bool?> outlook = default;
            Option<bool?> roleDefault = default;
            Option<bool?> chosen = default;
            Option<WeatherFeedState?> state = default;
            Option<List<WeatherPlace>> places = default;
            Option<int?> unplacedProjects = default;
            Option<WeatherAlerts.SourceEnum?> source = default;
            Option<DateTimeOffset?> checkedAt = default;

            while (utf8JsonReader.Read())
            {
                // The end token only closes this value when it sits at the starting depth; ends of
                // nested objects or arrays are skipped.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names one level below the start are the only ones read. Nested and unknown
                // values flow through the loop unused, and a repeated name overwrites the earlier
                // value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, where each case below
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "enabled":
                            enabled = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "outlook":
                            outlook = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "roleDefault":
                            roleDefault = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "chosen":
                            chosen = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "state":
                            // The state value is decoded by whatever converter the options hold
                            // for WeatherFeedState?. A JSON null gives a set Option holding null,
                            // which is rejected later as not nullable.
                            state = new Option<WeatherFeedState?>(JsonSerializer.Deserialize<WeatherFeedState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "places":
                            // An empty array yields an empty list, which passes the checks. A JSON
                            // null is rejected later.
                            places = new Option<List<WeatherPlace>>(JsonSerializer.Deserialize<List<WeatherPlace>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "unplacedProjects":
                            // GetInt32 throws FormatException when the number has a fraction or
                            // does not fit in an int.
                            unplacedProjects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "source":
                            // A JSON null leaves source unset, so it is reported as a missing
                            // property rather than a null one.
                            string? sourceRawValue = utf8JsonReader.GetString();
                            if (sourceRawValue != null)
                            {
                              // A string outside the known source values ends reading with
                              // JsonException, unlike the ArgumentException used for missing
                              // fields.
                              WeatherAlerts.SourceEnum? sourceConverted = WeatherAlerts.SourceEnumFromStringOrDefault(sourceRawValue);
                              if (!sourceConverted.HasValue)
                                throw new JsonException();
                              source = new Option<WeatherAlerts.SourceEnum?>(sourceConverted);
                            }
                            break;
                        case "checkedAt":
                            // A JSON null here is kept as a set Option with a null value, which is
                            // allowed for this field alone.
                            checkedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check, so the first missing field in this
            // order is the one reported.
            if (!enabled.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(enabled));

            if (!outlook.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(outlook));

            if (!roleDefault.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(roleDefault));

            if (!chosen.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(chosen));

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(state));

            if (!places.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(places));

            if (!unplacedProjects.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(unplacedProjects));

            if (!source.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(source));

            if (!checkedAt.IsSet)
                throw new ArgumentException("Property is required for class WeatherAlerts.", nameof(checkedAt));

            // checkedAt has no null check, so a JSON null for it reaches the constructor as a null
            // value.
            if (enabled.IsSet && enabled.Value == null)
                throw new ArgumentNullException(nameof(enabled), "Property is not nullable for class WeatherAlerts.");

            if (outlook.IsSet && outlook.Value == null)
                throw new ArgumentNullException(nameof(outlook), "Property is not nullable for class WeatherAlerts.");

            if (roleDefault.IsSet && roleDefault.Value == null)
                throw new ArgumentNullException(nameof(roleDefault), "Property is not nullable for class WeatherAlerts.");

            if (chosen.IsSet && chosen.Value == null)
                throw new ArgumentNullException(nameof(chosen), "Property is not nullable for class WeatherAlerts.");

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class WeatherAlerts.");

            if (places.IsSet && places.Value == null)
                throw new ArgumentNullException(nameof(places), "Property is not nullable for class WeatherAlerts.");

            if (unplacedProjects.IsSet && unplacedProjects.Value == null)
                throw new ArgumentNullException(nameof(unplacedProjects), "Property is not nullable for class WeatherAlerts.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class WeatherAlerts.");

            // Arguments are positional and must follow the constructor's order. After the checks
            // every Value except checkedAt's is non-null, so the double Value unwraps Option and
            // then Nullable.
            return new WeatherAlerts(enabled.Value.Value, outlook.Value.Value, roleDefault.Value.Value, chosen.Value.Value, state.Value.Value, places.Value!, unplacedProjects.Value.Value, source.Value.Value, checkedAt.Value!);
        }

        /// <summary>
        /// Serializes a WeatherAlerts
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherAlerts"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WeatherAlerts weatherAlerts, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The braces stay in Write so WriteProperties can append these fields to an object
            // opened elsewhere.
            WriteProperties(writer, weatherAlerts, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="WeatherAlerts" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="weatherAlerts"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WeatherAlerts weatherAlerts, JsonSerializerOptions jsonSerializerOptions)
        {
            // This check runs before anything is written, so a null list throws without leaving
            // part of the object body behind.
            if (weatherAlerts.Places == null)
                throw new ArgumentNullException(nameof(weatherAlerts.Places), "Property is required for class WeatherAlerts.");

            writer.WriteBoolean("enabled", weatherAlerts.Enabled);

            writer.WriteBoolean("outlook", weatherAlerts.Outlook);

            writer.WriteBoolean("roleDefault", weatherAlerts.RoleDefault);

            writer.WriteBoolean("chosen", weatherAlerts.Chosen);

            // ToJsonValue maps the four feed states to "ok", "stale", "pending" and "off", and
            // throws NotImplementedException for any other enum value.
            var stateRawValue = WeatherFeedStateValueConverter.ToJsonValue(weatherAlerts.State);
            writer.WriteString("state", stateRawValue);

            // The name is written first, then the list is serialized with the caller's options so
            // each WeatherPlace uses the converter those options hold.
            writer.WritePropertyName("places");
            JsonSerializer.Serialize(writer, weatherAlerts.Places, jsonSerializerOptions);
            writer.WriteNumber("unplacedProjects", weatherAlerts.UnplacedProjects);

            // The string for source comes from WeatherAlerts, the same type whose parsing method
            // Read uses.
            var sourceRawValue = WeatherAlerts.SourceEnumToJsonValue(weatherAlerts.Source);
            writer.WriteString("source", sourceRawValue);

            // A set CheckedAt is written in CheckedAtFormat with the invariant culture, where
            // fffffff keeps seven fractional-second digits and K adds the offset. A null is
            // written as JSON null, which Read accepts.
            if (weatherAlerts.CheckedAt != null)
              writer.WriteString("checkedAt", weatherAlerts.CheckedAt.Value.ToString(CheckedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
              writer.WriteNull("checkedAt");
        }
    }
}
