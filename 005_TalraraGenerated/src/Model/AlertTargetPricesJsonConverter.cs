/*
 * Converts AlertTargetPrices to and from JSON by walking tokens directly. Read takes the top-level
 * "screen" and "filter" strings and maps each through its own FromStringOrDefault helper. It then
 * requires both to be present and non-null before calling the constructor. Write wraps
 * WriteProperties in an object, and WriteProperties emits both enums as their JSON strings, screen
 * first.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type `AlertTargetPrices`
    /// </summary>
    public class AlertTargetPricesJsonConverter : JsonConverter<AlertTargetPrices>
    {
        /// <summary>
        /// Deserializes json to <see cref="AlertTargetPrices"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AlertTargetPrices Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Reference depth. Own property names are one level deeper, and the closing token of
            // the value being read comes back to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Arrays pass this check, but no property name inside one sits at depth plus one, so
            // array input fails the required checks.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both holders stay at their defaults until their property is read. IsSet tells the
            // checks below whether it appeared.
            Option<AlertTargetPrices.ScreenEnum?> screen = default;
            Option<AlertTargetPrices.FilterEnum?> filter = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct children count. Names inside nested values of unknown properties are
                // deeper and ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // A repeated name overwrites the earlier value, and names other than these two
                    // are ignored.
                    switch (propertyName)
                    {
                        case "screen":
                            // A JSON null gives null and leaves screen unset through continue. A
                            // non-string token makes GetString throw.
                            string? screenRawValue = utf8JsonReader.GetString();
                            if (screenRawValue == null)
                                continue;

                            AlertTargetPrices.ScreenEnum? screenFromStringValue = AlertTargetPrices.ScreenEnumFromStringOrDefault(screenRawValue);

                            // Matching is exact and case-sensitive, so only "prices" maps and
                            // anything else ends the read with JsonException.
                            if (screenFromStringValue == null)
                                throw new JsonException();

                            screen = new Option<AlertTargetPrices.ScreenEnum?>(screenFromStringValue);
                            break;
                        case "filter":
                            string? filterRawValue = utf8JsonReader.GetString();
                            // The same null handling as screen applies, so {"filter": null} leaves
                            // filter missing.
                            if (filterRawValue == null)
                                continue;

                            AlertTargetPrices.FilterEnum? filterFromStringValue = AlertTargetPrices.FilterEnumFromStringOrDefault(filterRawValue);

                            // Only "stale" maps. For example, {"screen":"prices","filter":"Stale"}
                            // throws here because the case differs.
                            if (filterFromStringValue == null)
                                throw new JsonException();

                            filter = new Option<AlertTargetPrices.FilterEnum?>(filterFromStringValue);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing checks come first, in property order. For example, {"screen":"prices"}
            // passes the screen check and then fails on filter with ArgumentException.
            if (!screen.IsSet)
                throw new ArgumentException("Property is required for class AlertTargetPrices.", nameof(screen));

            if (!filter.IsSet)
                throw new ArgumentException("Property is required for class AlertTargetPrices.", nameof(filter));

            if (screen.IsSet && screen.Value == null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class AlertTargetPrices.");

            if (filter.IsSet && filter.Value == null)
                throw new ArgumentNullException(nameof(filter), "Property is not nullable for class AlertTargetPrices.");

            // Each argument is unwrapped from its Option and then from the nullable enum.
            return new AlertTargetPrices(screen.Value!.Value!, filter.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AlertTargetPrices"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetPrices"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            AlertTargetPrices alertTargetPrices,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, alertTargetPrices, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="AlertTargetPrices"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetPrices"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AlertTargetPrices alertTargetPrices, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both enums start at 1, so a property left at 0 has no JSON value and its ToJsonValue
            // call throws NotImplementedException before anything is written.
            var screenRawValue = AlertTargetPrices.ScreenEnumToJsonValue(alertTargetPrices.Screen);
            writer.WriteString("screen", screenRawValue);
            var filterRawValue = AlertTargetPrices.FilterEnumToJsonValue(alertTargetPrices.Filter);
            writer.WriteString("filter", filterRawValue);
        }
    }
}
