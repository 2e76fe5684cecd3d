/*
 * Turns a JSON object with "key", "state", "count", "refs" and "target" into a ReadinessCheck and
 * back. Read collects the five top-level properties of one object into Option holders, skipping
 * unknown names and anything nested deeper, then rejects nulls and absences before calling the
 * constructor. Write braces the output of WriteProperties, which checks the two reference members
 * and then writes all five in a fixed order. Neither direction applies the Count minimum from
 * ReadinessCheck's Validate.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ReadinessCheck" />.
    /// </summary>
    public class ReadinessCheckJsonConverter : JsonConverter<ReadinessCheck>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadinessCheck" />.
        /// </summary>
        /// <param name="utf8JsonReader"><see cref="Utf8JsonReader" />.</param>
        /// <param name="typeToConvert">The <see cref="Type" /> being converted.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public override ReadinessCheck Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start token's depth separates this object's own property names (depth plus one)
            // and its closing brace (same depth) from nested tokens.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadinessKey?> key = default;
            Option<ReadinessState?> state = default;
            Option<int?> count = default;
            Option<System.Collections.Generic.List<string>?> refs = default;
            Option<NavTarget?> target = default;

            while (utf8JsonReader.Read())
            {
                // With the start at depth 0, only the closing brace at depth 0 stops the loop. The
                // ends of "refs", "target" or unknown nested values are deeper and pass through.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values fail the depth test, so an unknown property holding
                // {"count":5} cannot overwrite the top-level count.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "key":
                            // Key and state go through the serializer with the caller's options,
                            // so how their strings are mapped depends on the converters those
                            // options hold for the nullable enums.
                            key = new Option<ReadinessKey?>(JsonSerializer.Deserialize<ReadinessKey?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "state":
                            state = new Option<ReadinessState?>(JsonSerializer.Deserialize<ReadinessState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "count":
                            // A JSON null becomes a null int?, which the null check below rejects.
                            // Any other token goes to GetInt32, which throws for a non-number and
                            // for a value outside Int32 such as 3000000000. A negative number such
                            // as -1 is accepted here, and only the model's Validate rejects it.
                            count = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "refs":
                            // An empty array gives an empty list, which passes; a JSON null gives
                            // null, which does not.
                            refs = new Option<System.Collections.Generic.List<string>?>(JsonSerializer.Deserialize<System.Collections.Generic.List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "target":
                            // Target is read by whatever the options supply for NavTarget.
                            target = new Option<NavTarget?>(JsonSerializer.Deserialize<NavTarget?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Unlike the other converters here, nulls are checked before presence, so {"key":null}
            // with "state" absent throws ArgumentNullException for "key" and not ArgumentException
            // for "state".
            if (key.IsSet)
                if (key.Value == null)
                    throw new ArgumentNullException("key", "Property is not nullable for class ReadinessCheck.");

            if (state.IsSet)
                if (state.Value == null)
                    throw new ArgumentNullException("state", "Property is not nullable for class ReadinessCheck.");

            if (count.IsSet)
                if (count.Value == null)
                    throw new ArgumentNullException("count", "Property is not nullable for class ReadinessCheck.");

            if (refs.IsSet)
                if (refs.Value == null)
                    throw new ArgumentNullException("refs", "Property is not nullable for class ReadinessCheck.");

            if (target.IsSet)
                if (target.Value == null)
                    throw new ArgumentNullException("target", "Property is not nullable for class ReadinessCheck.");

            // Absent properties throw ArgumentException in the order key, state, count, refs,
            // target; none of these exceptions is a JsonException.
            if (!key.IsSet)
                throw new ArgumentException("Property is required for class ReadinessCheck.", "key");

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class ReadinessCheck.", "state");

            if (!count.IsSet)
                throw new ArgumentException("Property is required for class ReadinessCheck.", "count");

            if (!refs.IsSet)
                throw new ArgumentException("Property is required for class ReadinessCheck.", "refs");

            if (!target.IsSet)
                throw new ArgumentException("Property is required for class ReadinessCheck.", "target");

            // Each Value! unwraps the Option, and the second Value on key, state and count unwraps
            // the nullable value type.
            return new ReadinessCheck(key.Value!.Value!, state.Value!.Value!, count.Value!.Value!, refs.Value!, target.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadinessCheck" />.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessCheck">The <see cref="ReadinessCheck" /> to serialize.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public override void Write(Utf8JsonWriter writer, ReadinessCheck readinessCheck, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the members; the braces around them come from here.
            writer.WriteStartObject();

            WriteProperties(writer, readinessCheck, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadinessCheck" />.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" />.</param>
        /// <param name="readinessCheck">The <see cref="ReadinessCheck" />.</param>
        /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
        public void WriteProperties(Utf8JsonWriter writer, ReadinessCheck readinessCheck, JsonSerializerOptions jsonSerializerOptions)
        {
            // Refs and Target are checked before any member is written, but after Write has opened
            // the object, so a failure leaves a partial object behind.
            if (readinessCheck.Refs == null)
                throw new ArgumentNullException(nameof(readinessCheck.Refs), "Property is required for class ReadinessCheck.");

            if (readinessCheck.Target == null)
                throw new ArgumentNullException(nameof(readinessCheck.Target), "Property is required for class ReadinessCheck.");

            // Both converters throw NotImplementedException for an enum value they do not map,
            // such as the default 0 of an unset Key or State.
            string keyRawValue = ReadinessKeyValueConverter.ToJsonValue(readinessCheck.Key);
            writer.WriteString("key", keyRawValue);

            string stateRawValue = ReadinessStateValueConverter.ToJsonValue(readinessCheck.State);
            writer.WriteString("state", stateRawValue);

            // Count is written as it stands, so a negative value set after construction is written
            // out unchanged.
            writer.WriteNumber("count", readinessCheck.Count);

            writer.WritePropertyName("refs");
            // An empty Refs list is written as [].
            JsonSerializer.Serialize(writer, readinessCheck.Refs, jsonSerializerOptions);
            writer.WritePropertyName("target");
            JsonSerializer.Serialize(writer, readinessCheck.Target, jsonSerializerOptions);
        }
    }
}
