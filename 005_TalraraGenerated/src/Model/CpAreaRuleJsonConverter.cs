/*
 * Reads and writes CpAreaRule as a JSON object with a required string "label" and a required
 * number "factor". Read scans the object's tokens, keeps only its direct properties, and builds
 * the rule only once both are present and non-null. Write emits both keys through WriteProperties.
 * Neither direction checks the label length or the 0 to 1 factor range that the model's Validate
 * reports, so a factor such as 2.5 is read and written as is.
 */
#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    /// <summary>
    /// A JsonConverter for type <see cref="CpAreaRule" />
    /// </summary>
    public class CpAreaRuleJsonConverter : JsonConverter<CpAreaRule>
    {

        /// <summary>
        /// Deserializes json to <see cref="CpAreaRule" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpAreaRule Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembers the opening token's depth so that only properties one level below it are
            // captured, and so the loop ends at the matching end token rather than one inside a
            // nested value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset; after the loop, IsSet tells a missing property from an explicit
            // null. A repeated key keeps its last value.
            Option<string?> label = default;
            Option<double?> factor = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token before the switch reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "factor":
                            // A JSON null is kept as null so it can be reported after the loop,
                            // and any other non-number token makes GetDouble throw. For example,
                            // "factor": 0.25 stores 0.25.
                            factor = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before the null checks, so for {"factor":null} the missing
            // label is reported first.
            if (!label.IsSet)
                throw new ArgumentException("Property is required for class CpAreaRule.", nameof(label));

            if (!factor.IsSet)
                throw new ArgumentException("Property is required for class CpAreaRule.", nameof(factor));

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CpAreaRule.");

            if (factor.IsSet && factor.Value == null)
                throw new ArgumentNullException(nameof(factor), "Property is not nullable for class CpAreaRule.");

            // Both values are known to be non-null here, so the null-forgiving operators only
            // unwrap them, and factor.Value!.Value turns the double? into a double.
            return new CpAreaRule(label.Value!, factor.Value!.Value);
        }

        /// <summary>
        /// Serializes a <see cref="CpAreaRule" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAreaRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CpAreaRule cpAreaRule,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpAreaRule, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CpAreaRule" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAreaRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CpAreaRule cpAreaRule,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the label needs this check because Factor is a double and cannot be null. The
            // exception is thrown before any property is written.
            if(cpAreaRule.Label == null)
                throw new ArgumentNullException(nameof(cpAreaRule.Label), "Property is required for class CpAreaRule.");

            writer.WriteString("label", cpAreaRule.Label);

            // Writes the double as a JSON number, for example 0.25 as 0.25, with no range check.
            writer.WriteNumber("factor", cpAreaRule.Factor);
        }
    }
}
