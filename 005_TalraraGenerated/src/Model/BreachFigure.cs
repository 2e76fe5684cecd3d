/*
 * Carries a labelled figure with a boolean flag and converts it to and from JSON. The figure's
 * value is a FigureValue object that the serializer reads and writes with the caller's options,
 * while label is a plain string and over a boolean. BreachFigureJsonConverter.Read requires all
 * three keys and rejects JSON null for any of them. WriteProperties checks the two reference
 * members before writing. Validate adds no rules.
 */
using System;
using System.Net.Mime;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// BreachFigure
    /// </summary>
    public class BreachFigure : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BreachFigure" /> class.
        /// </summary>
        [JsonConstructor]
        public BreachFigure(string label, FigureValue value, bool over)
        {
            // Values are stored as given, with no null check.
            Label = label;
            Value = value;
            Over = over;
        }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public FigureValue Value { get; set; }

        /// <summary>
        /// Gets or Sets Over
        /// </summary>
        [JsonPropertyName("over")]
        public bool Over { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class BreachFigure {\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            // Over appends as True or False, the text bool.ToString gives.
            sb.Append("  Over: ").Append(Over).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules: an empty sequence is returned for every instance.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="BreachFigure" />
    /// </summary>
    public class BreachFigureJsonConverter : JsonConverter<BreachFigure>
    {
        /// <summary>
        /// Deserializes json to <see cref="BreachFigure" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BreachFigure Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth closes the loop at the matching closing token and marks direct
            // properties one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> label = default;
            Option<FigureValue?> value = default;
            // over is held as bool? so that a JSON null can be stored and then refused below,
            // separately from a missing key.
            Option<bool?> over = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are read; tokens inside unknown values are
                // passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "label":
                            // GetString gives null for a JSON null and throws
                            // InvalidOperationException for a number or other non-string token.
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "value":
                            // The value is handed to the serializer with the caller's options, so
                            // its JSON shape is whatever those options read for FigureValue. A
                            // JSON null gives null and is rejected below.
                            value = new Option<FigureValue?>(JsonSerializer.Deserialize<FigureValue>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "over":
                            // A JSON null is mapped to null explicitly because GetBoolean throws
                            // InvalidOperationException on any non-boolean token. So "over":
                            // "true" written as a string still throws here.
                            over = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Each missing key throws ArgumentException naming it, before any null check runs.
            if (!label.IsSet)
                throw new ArgumentException("Property is required for class BreachFigure.", nameof(label));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class BreachFigure.", nameof(value));

            if (!over.IsSet)
                throw new ArgumentException("Property is required for class BreachFigure.", nameof(over));

            // Keys present with JSON null throw ArgumentNullException.
            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class BreachFigure.");

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class BreachFigure.");

            if (over.IsSet && over.Value == null)
                throw new ArgumentNullException(nameof(over), "Property is not nullable for class BreachFigure.");

            // over is unwrapped from the Option and then from bool?; the checks above ensure both
            // layers hold a value.
            return new BreachFigure(label.Value!, value.Value!, over.Value!.Value);
        }

        /// <summary>
        /// Serializes a <see cref="BreachFigure" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="breachFigure"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BreachFigure breachFigure, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes the members between these braces.
            writer.WriteStartObject();

            WriteProperties(writer, breachFigure, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BreachFigure" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="breachFigure"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, BreachFigure breachFigure, JsonSerializerOptions jsonSerializerOptions)
        {
            // Over needs no check as a bool; the two reference members are checked before anything
            // is written.
            if (breachFigure.Label == null)
                throw new ArgumentNullException(nameof(breachFigure.Label), "Property is required for class BreachFigure.");

            if (breachFigure.Value == null)
                throw new ArgumentNullException(nameof(breachFigure.Value), "Property is required for class BreachFigure.");

            writer.WriteString("label", breachFigure.Label);

            writer.WritePropertyName("value");
            // Value is written by the serializer with the same options, so its shape mirrors how
            // Read parses it.
            JsonSerializer.Serialize(writer, breachFigure.Value, jsonSerializerOptions);

            // The flag is written as a JSON true or false, the only form Read accepts for it.
            writer.WriteBoolean("over", breachFigure.Over);
        }
    }
}
