/*
 * Converts StudioWatchComponent to and from JSON with System.Text.Json. Read walks the reader
 * token by token and keeps each of the three known properties in an Option, so a property that
 * never appears can be told apart from one sent as null. It then rejects input that lacks id or
 * state, or sends either as null, before building the object. Write opens an object and hands off
 * to WriteProperties, which emits id and state every time and since only when its option is set.
 * Unknown properties are skipped on read, so they are dropped.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioWatchComponent" />
    /// </summary>
    public class StudioWatchComponentJsonConverter : JsonConverter<StudioWatchComponent>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioWatchComponent" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioWatchComponent Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks this object's level: the loop stops on the
            // matching end token at the same depth, and only property names exactly one level
            // deeper belong to this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check too, but property names are never one level below
            // an array, so for array input nothing is collected and the id check below throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Left at default until the property is seen; the checks below use IsSet to separate a
            // missing property from an explicit null.
            Option<string?> id = default;
            Option<string?> state = default;
            Option<DateTimeOffset?> since = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: an object opened at depth 0 has its own property names at depth 1, so 0
                // == 1 - 1 holds; names inside nested values sit deeper and fail this test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which Deserialize or Skip then
                    // consume in full, so the next Read starts after that value.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            id = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "state":
                            state = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "since":
                            since = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip passes over the whole unknown value, including any nested
                            // object or array.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // id and state are both required and non-null: a missing one raises ArgumentException,
            // a null one ArgumentNullException, so "{}" fails here on id.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class StudioWatchComponent.", nameof(id));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioWatchComponent.");

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class StudioWatchComponent.", nameof(state));

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class StudioWatchComponent.");

            // since is passed on only if it appeared, so an absent since stays unset and Write
            // will leave it out.
            StudioWatchComponent result = new StudioWatchComponent(id.Value!, state.Value!, since.IsSet ? new Option<DateTimeOffset?>(since.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StudioWatchComponent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioWatchComponent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioWatchComponent studioWatchComponent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioWatchComponent, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioWatchComponent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioWatchComponent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioWatchComponent studioWatchComponent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("id");
            JsonSerializer.Serialize(writer, studioWatchComponent.Id, jsonSerializerOptions);
            writer.WritePropertyName("state");
            JsonSerializer.Serialize(writer, studioWatchComponent.State, jsonSerializerOptions);
            // A since that was set to null is still written, as JSON null; only an unset since is
            // omitted.
            if (studioWatchComponent.SinceOption.IsSet)
            {
                writer.WritePropertyName("since");
                JsonSerializer.Serialize(writer, studioWatchComponent.Since, jsonSerializerOptions);
            }
        }
    }
}
