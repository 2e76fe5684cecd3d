/*
 * Converts a FinalAccountCheck to and from JSON by hand. Read walks the tokens of one object and
 * collects the five known members into Options, so an absent member can be told apart from one
 * sent as null. It then requires every member to be present and non-null before calling the
 * constructor. Write wraps WriteProperties in braces; WriteProperties checks the two reference
 * members for null and emits all five members.
 */
using Talrara.Generated.Client;
using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Collections.Generic;


namespace Talrara.Generated.Model
{
    public class FinalAccountCheckJsonConverter : JsonConverter<FinalAccountCheck>
    {
        /// <summary>
        /// Deserializes json to <see cref="FinalAccountCheck" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override FinalAccountCheck Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop compares against it to find this object's own
            // closing brace and to pick out only its top-level property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token. An array start passes this check,
            // but it holds no names at depth currentDepth + 1, so reading runs to its closing
            // bracket and then fails the first required-member check.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays unset until its name is seen, which the IsSet checks below rely on.
            // A repeated name overwrites the earlier value, so the last one wins.
            Option<FinalCheckKey?> key = default;
            Option<ReadinessState?> state = default;
            Option<int?> count = default;
            Option<List<string>> refs = default;
            Option<NavTarget> target = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names at greater depth belong to nested values. An unknown member's object or
                // array value is not skipped here: the loop walks through its tokens, and its
                // inner names and closing brace fail the depth tests.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value, which each case then consumes.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "key":
                            key = new Option<FinalCheckKey?>(JsonSerializer.Deserialize<FinalCheckKey?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "state":
                            state = new Option<ReadinessState?>(JsonSerializer.Deserialize<ReadinessState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "count":
                            // Read directly from the token. GetInt32 throws if the token is not a
                            // number or does not fit in an int, and a JSON null is kept as a set
                            // Option holding null, which is rejected below.
                            count = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "refs":
                            refs = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "target":
                            target = new Option<NavTarget>(JsonSerializer.Deserialize<NavTarget>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. For input that lacks state and holds
            // a null key, the missing state is reported first, as an ArgumentException rather than
            // an ArgumentNullException.
            if (!key.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountCheck.", nameof(key));

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountCheck.", nameof(state));

            if (!count.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountCheck.", nameof(count));

            if (!refs.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountCheck.", nameof(refs));

            if (!target.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountCheck.", nameof(target));

            if (key.IsSet)
                if (key.Value == null)
                    throw new ArgumentNullException(nameof(key), "Property is not nullable for class FinalAccountCheck.");

            if (state.IsSet)
                if (state.Value == null)
                    throw new ArgumentNullException(nameof(state), "Property is not nullable for class FinalAccountCheck.");

            if (count.IsSet)
                if (count.Value == null)
                    throw new ArgumentNullException(nameof(count), "Property is not nullable for class FinalAccountCheck.");

            if (refs.IsSet && refs.Value == null)
                throw new ArgumentNullException(nameof(refs), "Property is not nullable for class FinalAccountCheck.");

            if (target.IsSet && target.Value == null)
                throw new ArgumentNullException(nameof(target), "Property is not nullable for class FinalAccountCheck.");

            // The first .Value unwraps the Option, and for key, state and count the second unwraps
            // the Nullable. The checks above guarantee that both hold values.
            return new FinalAccountCheck(key.Value!.Value!, state.Value!.Value!, count.Value!.Value!, refs.Value!, target.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="FinalAccountCheck" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountCheck"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FinalAccountCheck finalAccountCheck, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, finalAccountCheck, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="FinalAccountCheck" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountCheck"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, FinalAccountCheck finalAccountCheck, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both null checks run before any property is written, though Write has already
            // emitted the opening brace.
            if (finalAccountCheck.Refs == null)
                throw new ArgumentNullException(nameof(finalAccountCheck.Refs), "Property is required for class FinalAccountCheck.");

            if (finalAccountCheck.Target == null)
                throw new ArgumentNullException(nameof(finalAccountCheck.Target), "Property is required for class FinalAccountCheck.");

            // Key and state go out through ToJsonValue rather than through the serializer options
            // that Read uses, so both paths must agree on the string forms.
            var keyRawValue = FinalCheckKeyValueConverter.ToJsonValue(finalAccountCheck.Key);
            writer.WriteString("key", keyRawValue);
            var stateRawValue = ReadinessStateValueConverter.ToJsonValue(finalAccountCheck.State);
            writer.WriteString("state", stateRawValue);
            writer.WriteNumber("count", finalAccountCheck.Count);
            writer.WritePropertyName("refs");
            // Refs and target are written with the caller's options, matching how Read
            // deserializes them.
            JsonSerializer.Serialize(writer, finalAccountCheck.Refs, jsonSerializerOptions);
            writer.WritePropertyName("target");
            JsonSerializer.Serialize(writer, finalAccountCheck.Target, jsonSerializerOptions);
        }
    }
}
