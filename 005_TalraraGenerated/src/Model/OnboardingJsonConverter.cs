using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Onboarding" />
    /// </summary>
    public class OnboardingJsonConverter : JsonConverter<Onboarding>
    {

        /// <summary>
        /// Deserializes json to <see cref="Onboarding" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Onboarding Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Step is read as a nullable enum so that a JSON null can be detected and rejected
            // below, instead of defaulting to the first enum member.
            Option<OnboardingStep?> step = default;
            Option<List<OnboardingStep>?> completed = default;
            Option<List<OnboardingStep>?> skipped = default;
            Option<string?> projectId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "step":
                            // An unknown step string makes the step converter throw a
                            // JsonException. It does not become null.
                            step = new Option<OnboardingStep?>(JsonSerializer.Deserialize<OnboardingStep?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "completed":
                            completed = new Option<List<OnboardingStep>?>(JsonSerializer.Deserialize<List<OnboardingStep>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "skipped":
                            skipped = new Option<List<OnboardingStep>?>(JsonSerializer.Deserialize<List<OnboardingStep>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectId":
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!step.IsSet)
                throw new ArgumentException("Property is required for class Onboarding.", nameof(step));

            if (!completed.IsSet)
                throw new ArgumentException("Property is required for class Onboarding.", nameof(completed));

            if (!skipped.IsSet)
                throw new ArgumentException("Property is required for class Onboarding.", nameof(skipped));

            // "projectId" must be present as a key even though its value may be null. Omitting it
            // entirely throws.
            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class Onboarding.", nameof(projectId));

            if (step.IsSet && step.Value == null)
                throw new ArgumentNullException(nameof(step), "Property is not nullable for class Onboarding.");

            if (completed.IsSet && completed.Value == null)
                throw new ArgumentNullException(nameof(completed), "Property is not nullable for class Onboarding.");

            if (skipped.IsSet && skipped.Value == null)
                throw new ArgumentNullException(nameof(skipped), "Property is not nullable for class Onboarding.");
            

            // ProjectId is passed through without a null check because a null value is allowed.
            return new Onboarding(step.Value!.Value!, completed.Value!, skipped.Value!, projectId.Value);
        }

        /// <summary>
        /// Serializes a <see cref="Onboarding" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="onboarding"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Onboarding onboarding, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, onboarding, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="Onboarding" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="onboarding"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Onboarding onboarding, JsonSerializerOptions jsonSerializerOptions)
        {
            if (onboarding.Completed == null)
                throw new ArgumentNullException(nameof(onboarding.Completed), "Property is required for class Onboarding.");

            if (onboarding.Skipped == null)
                throw new ArgumentNullException(nameof(onboarding.Skipped), "Property is required for class Onboarding.");

            // Step is written through the value converter, not the serializer. ToJsonValue throws
            // for any enum value other than Account or Project.
            string stepRawValue = OnboardingStepValueConverter.ToJsonValue(onboarding.Step);
            writer.WriteString("step", stepRawValue);
            writer.WritePropertyName("completed");
            JsonSerializer.Serialize(writer, onboarding.Completed, jsonSerializerOptions);
            writer.WritePropertyName("skipped");
            JsonSerializer.Serialize(writer, onboarding.Skipped, jsonSerializerOptions);
            // A null ProjectId is written as an explicit null rather than left out. The reader
            // requires the key, so this keeps the output readable by it.
            if (onboarding.ProjectId != null)
                writer.WriteString("projectId", onboarding.ProjectId);
            else
                writer.WriteNull("projectId");
        }
    }
}
