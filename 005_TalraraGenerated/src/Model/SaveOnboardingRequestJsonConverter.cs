/*
 * Turns a JSON object with step and done keys into a SaveOnboardingRequest and back. Read walks
 * the reader's tokens and picks out only the direct properties of the starting object into Option
 * slots. It then rejects a missing key or a null value for either one before building the request.
 * Write wraps WriteProperties in object braces, and WriteProperties emits step as its enum string
 * via OnboardingStepValueConverter and done as a JSON boolean.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SaveOnboardingRequest" />
    /// </summary>
    public class SaveOnboardingRequestJsonConverter : JsonConverter<SaveOnboardingRequest>
    {
        /// <summary>
        /// Returns a SaveOnboardingRequest from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SaveOnboardingRequest Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. A property belongs to this object only when it sits one
            // level deeper, and the matching end token comes back at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token, so anything else, such as a bare
            // string or null, fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays at its default until its key is read, so IsSet below tells a missing
            // key apart from one sent as null.
            Option<OnboardingStep?> step = default;
            Option<bool?> done = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the end of the starting object only, not at the end of a nested object.
                // Example: with the opening token at depth 0, a nested object's EndObject comes at
                // depth 1 and is passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the opening token are read. Keys inside nested values
                // fall through, and unknown keys match no case, so their tokens are skipped by the
                // loop.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value, which the switch then consumes.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                    case "step":
                        // Deserializing through the options lets the registered OnboardingStep
                        // conversion parse the string. A JSON null yields a set Option holding
                        // null.
                        step = new Option<OnboardingStep?>(JsonSerializer.Deserialize<OnboardingStep?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "done":
                        // A JSON null is kept as a set, null value so the nullability check can
                        // report it. Any token other than null, true or false makes GetBoolean
                        // throw.
                        done = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    default:
                        break;
                    }
                }
            }

            // Absence is checked before nullness, so a missing key gives ArgumentException and an
            // explicit null gives ArgumentNullException.
            if (!step.IsSet)
                throw new ArgumentException("Property is required for class SaveOnboardingRequest.", nameof(step));

            if (!done.IsSet)
                throw new ArgumentException("Property is required for class SaveOnboardingRequest.", nameof(done));

            if (step.IsSet && step.Value == null)
                throw new ArgumentNullException(nameof(step), "Property is not nullable for class SaveOnboardingRequest.");

            if (done.IsSet && done.Value == null)
                throw new ArgumentNullException(nameof(done), "Property is not nullable for class SaveOnboardingRequest.");

            // Both values are known to be non-null here, so the nullable wrappers are unwrapped
            // straight into the constructor.
            return new SaveOnboardingRequest(step.Value!.Value, done.Value!.Value);
        }

        /// <summary>
        /// Writes the SaveOnboardingRequest to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="saveOnboardingRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            SaveOnboardingRequest saveOnboardingRequest,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces itself, so here it is wrapped in the object start
            // and end.
            WriteProperties(writer, saveOnboardingRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the SaveOnboardingRequest properties to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="saveOnboardingRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            SaveOnboardingRequest saveOnboardingRequest,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The enum is mapped to its wire string by the value converter and not by the
            // serializer, so the options play no part in how step is written. done is written as a
            // plain boolean.
            var stepRawValue = OnboardingStepValueConverter.ToJsonValue(saveOnboardingRequest.Step);
            writer.WriteString("step", stepRawValue);
            writer.WriteBoolean("done", saveOnboardingRequest.Done);
        }
    }
}
