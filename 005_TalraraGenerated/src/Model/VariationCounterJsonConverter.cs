/*
 * Converts VariationCounter to and from JSON with System.Text.Json by hand. Read walks the tokens
 * of one object and keeps only its top-level reason and justification as Option values. It rejects
 * either one when it is sent as JSON null, then builds the instance from both Options so absent
 * properties stay unset. Write opens an object and hands the body to WriteProperties, which emits
 * each property only when its Option is set, so a round trip keeps the difference between missing
 * and present.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type VariationCounter
    /// </summary>
    public class VariationCounterJsonConverter : JsonConverter<VariationCounter>
    {
        /// <summary>
        /// Returns a VariationCounter from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">Throws if the JSON property is null.</exception>
        /// <exception cref="JsonException"></exception>
        public override VariationCounter Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token anchors the loop: this object's own property names
            // sit one level deeper, and its closing token comes back to this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a bare string or null, is
            // rejected at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both stay at their default until a matching property is read, and IsSet on them
            // later tells which properties were present.
            Option<VariationReason?> reason = default;
            Option<string?> justification = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An input opening with an array is accepted, but any objects inside it have their
                // names two levels deep, so nothing is picked up and an instance with both
                // properties unset is returned.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For an object starting at depth 0, only names at depth 1 are taken; names inside
                // nested values are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "reason":
                            reason = new Option<VariationReason?>(JsonSerializer.Deserialize<VariationReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "justification":
                            // GetString returns null for a JSON null token, which is stored as
                            // set-with-null and rejected below.
                            justification = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown properties are ignored; if their value is an object or array,
                        // its inner tokens go by in later loop turns and fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // A property that is absent passes, but one sent as explicit null throws.
            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class VariationCounter.");

            if (justification.IsSet && justification.Value == null)
                throw new ArgumentNullException(nameof(justification), "Property is not nullable for class VariationCounter.");

            return new VariationCounter(reason, justification);
        }

        /// <summary>
        /// Serializes a VariationCounter
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationCounter"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, VariationCounter variationCounter, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, variationCounter, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a VariationCounter's properties (fields and/or public getter properties) to the Utf8JsonWriter.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationCounter"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, VariationCounter variationCounter, JsonSerializerOptions jsonSerializerOptions)
        {
            // Writing mirrors reading: a Justification set to null is refused rather than written
            // as JSON null.
            if (variationCounter.JustificationOption.IsSet && variationCounter.Justification == null)
                throw new ArgumentNullException(nameof(variationCounter.Justification), "Property is required for class VariationCounter.");

            if (variationCounter.ReasonOption.IsSet)
            {            
                // The enum is turned into its JSON string by VariationReasonValueConverter and
                // written as a string value.
                var reasonRawValue = VariationReasonValueConverter.ToJsonValue(variationCounter.Reason!.Value);
                writer.WriteString("reason", reasonRawValue);
            }

            if (variationCounter.JustificationOption.IsSet)
                writer.WriteString("justification", variationCounter.Justification);
        }
    }
}
