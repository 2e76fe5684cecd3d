/*
 * Converts a ChoosePlanRequest, whose single property is planType, to and from JSON. Read scans
 * the object's top-level properties and deserializes planType through the serializer options. It
 * then requires planType to be present and not null before constructing the instance. Write wraps
 * WriteProperties in an object, and WriteProperties turns the plan type into text with
 * PlanTypeValueConverter and writes it as a string.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// Custom JSON converter for <see cref="ChoosePlanRequest"/>
    /// </summary>
    public class ChoosePlanRequestJsonConverter : JsonConverter<ChoosePlanRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="ChoosePlanRequest"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ChoosePlanRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the starting depth so the loop can find the matching end token and pick out
            // only this object's own property names, which sit one level below.
            var currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than the start of an object or array is rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<PlanType?> planType = default;
            
            // Reads until the matching end token, consuming the tokens of any unknown values along
            // the way.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names deeper than one level belong to nested values and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Steps from the name onto the value so the serializer call starts on the
                    // value's first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "planType":
                            // Reading is delegated to the serializer with the same options, so
                            // whatever converter those options apply to PlanType? decides how the
                            // token is parsed.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing planType and a planType given as null fail with different exceptions.
            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class ChoosePlanRequest.", nameof(planType));

            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class ChoosePlanRequest.");

            // planType.Value is the nullable enum and its Value the enum itself, which the checks
            // above guarantee is set.
            return new ChoosePlanRequest(planType.Value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ChoosePlanRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="choosePlanRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ChoosePlanRequest choosePlanRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, choosePlanRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ChoosePlanRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="choosePlanRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ChoosePlanRequest choosePlanRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The enum is mapped to its JSON text by its value converter and written as a string.
            var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(choosePlanRequest.PlanType);

            writer.WriteString("planType", planTypeRawValue);
        }
    }
}
