using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OnboardingStep" />
    /// </summary>
    public class OnboardingStepJsonConverter : JsonConverter<OnboardingStep>
    {
        /// <summary>
        /// Returns a <see cref="OnboardingStep" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OnboardingStep Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token. A JSON null gives null here, which leads to
            // a JsonException.
            string? enumString = reader.GetString();

            OnboardingStep? result = enumString == null
                ? null
                : OnboardingStepValueConverter.FromStringOrDefault(enumString);

            // Both a null and an unrecognised string end as JsonException, so a bad step fails the
            // whole read.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="OnboardingStep" /> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="onboardingStep"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, OnboardingStep onboardingStep, JsonSerializerOptions options)
        {
            writer.WriteStringValue(OnboardingStepValueConverter.ToJsonValue(onboardingStep).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type nullable <see cref="OnboardingStep" />
    /// </summary>
    public class OnboardingStepNullableJsonConverter : JsonConverter<OnboardingStep?>
    {
        /// <summary>
        /// Returns a nullable <see cref="OnboardingStep" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OnboardingStep? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only this nullable converter accepts JSON null, returning null. The non-nullable one
            // throws on it.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? enumString = reader.GetString();

            OnboardingStep? result = enumString == null
                ? null
                : OnboardingStepValueConverter.FromStringOrDefault(enumString);

            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes a nullable <see cref="OnboardingStep" /> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="onboardingStep"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, OnboardingStep? onboardingStep, JsonSerializerOptions options)
        {
            if (onboardingStep == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(OnboardingStepValueConverter.ToJsonValue(onboardingStep.Value).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OnboardingStep" />
    /// </summary>
    public static class OnboardingStepValueConverter
    {
        /// <summary>
        /// Parses a string as  <see cref="OnboardingStep" />
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static OnboardingStep FromString(string value)
        {
            // The match is ordinal and case-sensitive, so "Account" does not match.
            if (value.Equals("account"))
                return OnboardingStep.Account;

            if (value.Equals("project"))
                return OnboardingStep.Project;

            // This method throws NotImplementedException for unknown text. FromStringOrDefault
            // returns null instead, and the JSON converters rely on that.
            throw new NotImplementedException($"Could not convert value to type OnboardingStep: '{value}'");
        }

        /// <summary>
        /// Parses a string as  <see cref="OnboardingStep" />, returns OnboardingStep?
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static OnboardingStep? FromStringOrDefault(string value)
        {
            if (value.Equals("account"))
                return OnboardingStep.Account;

            if (value.Equals("project"))
                return OnboardingStep.Project;

            return null;
        }

        /// <summary>
        /// Gets the value of the <see cref="OnboardingStep" />
        /// </summary>
        /// <param name="value"></param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns></returns>
        public static string ToJsonValue(OnboardingStep value)
        {
            if (value == OnboardingStep.Account)
                return "account";

            if (value == OnboardingStep.Project)
                return "project";

            // This is reached only if an enum value outside Account and Project is cast in.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
