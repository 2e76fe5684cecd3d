/*
 * Converts StaffStepUp to and from a JSON object whose one property, steppedUpUntil, is required.
 * Read walks the tokens of the current object and deserializes that property through the
 * serializer options. It skips every other property, then requires the value to be both present
 * and non-null before building the model. Write opens an object and hands off to WriteProperties,
 * which emits only that property, so unknown input properties are dropped on a round trip.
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
    /// A Json converter for type <see cref="StaffStepUp" />
    /// </summary>
    public class StaffStepUpJsonConverter : JsonConverter<StaffStepUp>
    {
        /// <summary>
        /// Deserializes json to <see cref="StaffStepUp" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StaffStepUp Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's own property names sit exactly one level
            // deeper, and its closing token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token; anything else, such as a bare
            // string or null, fails at once with a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Starts unset, so the checks after the loop can tell a missing key apart from an
            // explicit JSON null.
            Option<DateTimeOffset?> steppedUpUntil = default;

            while (utf8JsonReader.Read())
            {
                // Stops only on the closing token at the starting depth: starting at depth 0, a
                // nested object's EndObject at depth 1 does not stop the loop, but the outer one
                // at depth 0 does.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value, so the deserializer or Skip below
                    // starts on the value token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "steppedUpUntil":
                            // Wraps even a null result, which marks the property as present; a
                            // repeated key overwrites the earlier value.
                            steppedUpUntil = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip consumes the whole value, including nested objects or arrays,
                            // so the loop resumes at the next property.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing key raises ArgumentException rather than JsonException, so callers
            // catching only JsonException will not see it.
            if (!steppedUpUntil.IsSet)
                throw new ArgumentException("Property is required for class StaffStepUp.", nameof(steppedUpUntil));

            if (steppedUpUntil.IsSet && steppedUpUntil.Value == null)
                throw new ArgumentNullException(nameof(steppedUpUntil), "Property is not nullable for class StaffStepUp.");

            // Both checks above guarantee a non-null value, so the double unwrap yields the plain
            // DateTimeOffset the constructor receives.
            StaffStepUp result = new StaffStepUp(steppedUpUntil.Value!.Value);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StaffStepUp" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffStepUp"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StaffStepUp staffStepUp, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, staffStepUp, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StaffStepUp" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffStepUp"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StaffStepUp staffStepUp, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("steppedUpUntil");
            // Goes through the same options as Read, so any date handling configured in those
            // options applies in both directions.
            JsonSerializer.Serialize(writer, staffStepUp.SteppedUpUntil, jsonSerializerOptions);
        }
    }
}
