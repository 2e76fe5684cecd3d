/*
 * Converts StudioGrantRequest to and from JSON. Read stores planType, seats, periodEnd and
 * projects in Options and requires the first three to be present. It rejects null for planType,
 * seats and projects, and allows null only for periodEnd. Write hands off to WriteProperties,
 * which writes planType through PlanTypeValueConverter, always writes seats and periodEnd, and
 * writes projects only when its Option is set. The seats range of 1 to 500 is checked by the
 * model's Validate, not here.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioGrantRequest" />
    /// </summary>
    public class StudioGrantRequestJsonConverter : JsonConverter<StudioGrantRequest>
    {
        /// <summary>
        /// The format to use to serialize PeriodEnd
        /// </summary>
        public string PeriodEndFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a <see cref="StudioGrantRequest" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioGrantRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's property names sit one level below this depth; a nested projects
            // object is consumed whole by the serializer.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an opening token throws JsonException. An opening array leaves every
            // field unset and fails the planType check.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All four fields start unset. periodEnd uses an Option here only to tell absent from
            // null while reading, because the model stores it as a plain nullable value.
            Option<PlanType?> planType = default;
            Option<int?> seats = default;
            Option<DateTimeOffset?> periodEnd = default;
            Option<StudioGrantProjects?> projects = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "planType":
                            // Goes through the serializer, so the converter the options supply for
                            // PlanType decides which strings are accepted.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seats":
                            // A JSON null becomes a set Option holding null, which is rejected
                            // below. A fractional or out-of-range number makes GetInt32 throw
                            // FormatException.
                            seats = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "periodEnd":
                            // A JSON null becomes a set Option holding null, which is a valid
                            // value for this field.
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projects":
                            // The nested object is read with the same options, so a converter
                            // registered for StudioGrantProjects applies. The reader ends on the
                            // object's closing brace.
                            projects = new Option<StudioGrantProjects?>(JsonSerializer.Deserialize<StudioGrantProjects?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class StudioGrantRequest.", nameof(planType));

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class StudioGrantRequest.", nameof(seats));

            // periodEnd must be present but may be null: "periodEnd": null passes, while leaving
            // the property out throws ArgumentException.
            if (!periodEnd.IsSet)
                throw new ArgumentException("Property is required for class StudioGrantRequest.", nameof(periodEnd));

            // planType and seats must not be null. projects may be absent, but a null value
            // throws.
            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class StudioGrantRequest.");

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class StudioGrantRequest.");

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class StudioGrantRequest.");

            // periodEnd is unwrapped to its value while projects stays an Option, so only projects
            // keeps whether it was sent.
            return new StudioGrantRequest(planType.Value!.Value!, seats.Value!.Value!, periodEnd.Value, projects);
        }

        /// <summary>
        /// Serializes a <see cref="StudioGrantRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioGrantRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioGrantRequest studioGrantRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioGrantRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioGrantRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioGrantRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioGrantRequest studioGrantRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // A set Projects holding null throws before any field is written.
            if (studioGrantRequest.ProjectsOption.IsSet && studioGrantRequest.Projects == null)
                throw new ArgumentNullException(nameof(studioGrantRequest.Projects), "Property is required for class StudioGrantRequest.");

            var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(studioGrantRequest.PlanType);
            writer.WriteString("planType", planTypeRawValue);
            writer.WriteNumber("seats", studioGrantRequest.Seats);
            // periodEnd is never left out: a null value writes an explicit null, which Read
            // accepts because the property is required but nullable. Non-null values use
            // PeriodEndFormat in the invariant culture.
            if (studioGrantRequest.PeriodEnd != null)
                writer.WriteString("periodEnd", studioGrantRequest.PeriodEnd.Value.ToString(PeriodEndFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("periodEnd");
            // projects is written only when set, through the serializer with the same options.
            if (studioGrantRequest.ProjectsOption.IsSet)
            {
                writer.WritePropertyName("projects");
                JsonSerializer.Serialize(writer, studioGrantRequest.Projects, jsonSerializerOptions);
            }
        }
    }
}
