/*
 * Converts StudioWatch to and from JSON. Read requires overall, stale and components, while the
 * three timestamps are optional. Their Option values go into the constructor unchanged, so the
 * model remembers whether each key was absent or null. WriteProperties mirrors this by writing a
 * timestamp only when its Option is set, either as a formatted string or as explicit null, so a
 * read followed by a write keeps that distinction. The component list is delegated to
 * JsonSerializer with the caller's options.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioWatch" />
    /// </summary>
    public class StudioWatchJsonConverter : JsonConverter<StudioWatch>
    {
        /// <summary>
        /// The format to use to serialize GeneratedAt
        /// </summary>
        public String GeneratedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize WatchedAt
        /// </summary>
        public String WatchedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize FetchedAt
        /// </summary>
        public String FetchedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="StudioWatch" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioWatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to stop at its matching closing token and to accept
            // only property names one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on the opening token; a scalar value raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The three timestamp Options are never checked after the loop; an unset one means the
            // key was absent.
            Option<string?> overall = default;
            // stale is held as bool? so a JSON null can be recorded and rejected after the loop
            // instead of failing in GetBoolean.
            Option<bool?> stale = default;
            Option<List<StudioWatchComponent>?> components = default;
            Option<DateTimeOffset?> generatedAt = default;
            Option<DateTimeOffset?> watchedAt = default;
            Option<DateTimeOffset?> fetchedAt = default;

            while (utf8JsonReader.Read())
            {
                // Closing tokens of component objects and of the components array lie deeper and
                // do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "overall":
                            // GetString gives null for a JSON null, which the check after the loop
                            // rejects, and throws InvalidOperationException for non-string tokens.
                            overall = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "stale":
                            // A JSON null becomes null; any token other than true or false makes
                            // GetBoolean throw InvalidOperationException.
                            stale = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "components":
                            // A JSON null gives a null list, rejected after the loop; an empty
                            // array gives an empty list, which is accepted.
                            components = new Option<List<StudioWatchComponent>?>(JsonSerializer.Deserialize<List<StudioWatchComponent>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "generatedAt":
                            // Deserializing into DateTimeOffset? lets a JSON null set the Option
                            // with a null value, which is allowed; a string that does not parse as
                            // a date raises JsonException.
                            generatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "watchedAt":
                            watchedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fetchedAt":
                            fetchedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only these three keys are required. For example,
            // {"overall":"ok","stale":false,"components":[]} passes and yields a model whose three
            // timestamps are all unset.
            if (overall.IsUnset)
                throw new ArgumentException("Property is required for class StudioWatch.", nameof(overall));

            if (stale.IsUnset)
                throw new ArgumentException("Property is required for class StudioWatch.", nameof(stale));

            if (components.IsUnset)
                throw new ArgumentException("Property is required for class StudioWatch.", nameof(components));

            // A present but null overall, stale or components throws ArgumentNullException.
            if (overall.IsSet && overall.Value == null)
                throw new ArgumentNullException(nameof(overall), "Property is not nullable for class StudioWatch.");

            if (stale.IsSet && stale.Value == null)
                throw new ArgumentNullException(nameof(stale), "Property is not nullable for class StudioWatch.");

            if (components.IsSet && components.Value == null)
                throw new ArgumentNullException(nameof(components), "Property is not nullable for class StudioWatch.");

            // stale is unwrapped from both Option and Nullable, which the checks above allow; the
            // timestamp Options are passed through exactly as read.
            return new StudioWatch(overall.Value!, stale.Value!.Value!, components.Value!, generatedAt, watchedAt, fetchedAt);
        }

        /// <summary>
        /// Serializes a <see cref="StudioWatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioWatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioWatch studioWatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces; WriteProperties emits only the members.
            writer.WriteStartObject();

            WriteProperties(writer, studioWatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="StudioWatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioWatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioWatch studioWatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Overall and Components are checked before anything is written; Stale is a plain bool
            // and needs no check.
            if (studioWatch.Overall == null)
                throw new ArgumentNullException(nameof(studioWatch.Overall), "Property is required for class StudioWatch.");

            if (studioWatch.Components == null)
                throw new ArgumentNullException(nameof(studioWatch.Components), "Property is required for class StudioWatch.");

            if (studioWatch.Overall != null)
                writer.WriteString("overall", studioWatch.Overall);

            // Stale is always written, including when it is false.
            writer.WriteBoolean("stale", studioWatch.Stale);

            writer.WritePropertyName("components");
            // Components are serialized with the caller's options, so each StudioWatchComponent is
            // written by whichever converter those options provide.
            JsonSerializer.Serialize(writer, studioWatch.Components, jsonSerializerOptions);
            // Each timestamp has three outcomes: unset omits the key, set to null writes JSON
            // null, and set to a value writes it with its format in invariant culture. Assigning
            // GeneratedAt on the model, even to null, marks it set.
            if (studioWatch.GeneratedAtOption.IsSet)
                if (studioWatch.GeneratedAtOption.Value != null)
                    writer.WriteString("generatedAt", studioWatch.GeneratedAtOption.Value.Value.ToString(GeneratedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("generatedAt");

            // Same three-way rule for watchedAt, using WatchedAtFormat.
            if (studioWatch.WatchedAtOption.IsSet)
                if (studioWatch.WatchedAtOption.Value != null)
                    writer.WriteString("watchedAt", studioWatch.WatchedAtOption.Value.Value.ToString(WatchedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("watchedAt");

            // Same three-way rule for fetchedAt, using FetchedAtFormat.
            if (studioWatch.FetchedAtOption.IsSet)
                if (studioWatch.FetchedAtOption.Value != null)
                    writer.WriteString("fetchedAt", studioWatch.FetchedAtOption.Value.Value.ToString(FetchedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("fetchedAt");
        }
    }
}
