/*
 * Turns a JSON object with "check", "state", "target" and "message" into a ReadinessAdvisory and
 * back. Read scans the top-level properties of one object, keeps the four it knows and ignores the
 * rest, then requires each to be present and non-null before calling the constructor. Write wraps
 * WriteProperties in braces, and WriteProperties checks the three string members before writing
 * any of them.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadinessAdvisory" />.
    /// </summary>
    public class ReadinessAdvisoryJsonConverter : JsonConverter<ReadinessAdvisory>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadinessAdvisory" />.
        /// </summary>
        /// <param name="utf8JsonReader"><see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The <see cref="Type" /> being converted.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public override ReadinessAdvisory Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so the loop can tell this object's own names (one level deeper) and closing
            // brace (same level) from the tokens of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Either an object start or an array start is accepted; anything else throws
            // JsonException before the reader moves.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> check = default;
            Option<ReadinessState?> state = default;
            Option<string?> target = default;
            Option<string?> message = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names at deeper levels, such as those inside an unknown nested object, fail this
                // test and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "check":
                            // GetString returns null for a JSON null, which the null checks below
                            // reject; a number or boolean makes GetString throw
                            // InvalidOperationException.
                            check = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "state":
                            // The state is read with whatever converter the options provide for
                            // ReadinessState?. With ReadinessStateNullableJsonConverter, a null
                            // gives null and a string other than pass, warn or block throws
                            // JsonException.
                            state = new Option<ReadinessState?>(JsonSerializer.Deserialize<ReadinessState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "target":
                            target = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "message":
                            // A repeated property overwrites the earlier one, so the last
                            // occurrence wins.
                            message = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All four properties are required. A missing one throws ArgumentException naming it,
            // checked in the order check, state, target, message, so only the first gap is
            // reported.
            if (!check.IsSet)
                throw new ArgumentException("Property is required for class ReadinessAdvisory.", "check");

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class ReadinessAdvisory.", "state");

            if (!target.IsSet)
                throw new ArgumentException("Property is required for class ReadinessAdvisory.", "target");

            if (!message.IsSet)
                throw new ArgumentException("Property is required for class ReadinessAdvisory.", "message");

            // Presence is tested before nullness, so {"check":null} with "state" absent reports
            // the missing "state" and not the null "check".
            if (check.IsSet)
                if (check.Value == null)
                    throw new ArgumentNullException("check", "Property is not nullable for class ReadinessAdvisory.");

            if (state.IsSet)
                if (state.Value == null)
                    throw new ArgumentNullException("state", "Property is not nullable for class ReadinessAdvisory.");

            if (target.IsSet)
                if (target.Value == null)
                    throw new ArgumentNullException("target", "Property is not nullable for class ReadinessAdvisory.");

            if (message.IsSet)
                if (message.Value == null)
                    throw new ArgumentNullException("message", "Property is not nullable for class ReadinessAdvisory.");

            // For state, the first Value unwraps the Option and the second unwraps the nullable
            // enum; the strings need only the first step.
            return new ReadinessAdvisory(check.Value!, state.Value!.Value!, target.Value!, message.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadinessAdvisory" />.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessAdvisory">The <see cref="ReadinessAdvisory" /> to serialize.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public override void Write(Utf8JsonWriter writer, ReadinessAdvisory readinessAdvisory, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readinessAdvisory, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadinessAdvisory" />.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessAdvisory">The <see cref="ReadinessAdvisory" />.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public void WriteProperties(Utf8JsonWriter writer, ReadinessAdvisory readinessAdvisory, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any member is written, but Write has already opened the
            // object, so a failure leaves an unclosed start in the writer.
            if (readinessAdvisory.Check == null)
                throw new ArgumentNullException(nameof(readinessAdvisory.Check), "Property is required for class ReadinessAdvisory.");

            if (readinessAdvisory.Target == null)
                throw new ArgumentNullException(nameof(readinessAdvisory.Target), "Property is required for class ReadinessAdvisory.");

            if (readinessAdvisory.Message == null)
                throw new ArgumentNullException(nameof(readinessAdvisory.Message), "Property is required for class ReadinessAdvisory.");

            // Members are always written in the order check, state, target, message.
            writer.WriteString("check", readinessAdvisory.Check);

            // State is a value type and is not null-checked. A default State of 0 matches none of
            // pass (1), warn (2) or block (3), so ToJsonValue throws NotImplementedException.
            string? stateRawValue = ReadinessStateValueConverter.ToJsonValue(readinessAdvisory.State);
            writer.WriteString("state", stateRawValue);
            writer.WriteString("target", readinessAdvisory.Target);
            writer.WriteString("message", readinessAdvisory.Message);
        }
    }
}
