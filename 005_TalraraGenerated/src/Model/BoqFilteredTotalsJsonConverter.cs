/*
 * Reads and writes BoqFilteredTotals as JSON objects holding one integer, lines, and four string
 * values. Read walks the tokens of one object and collects the five known top-level properties
 * into options. It then requires each property to be present and non-null before calling the
 * constructor. Write opens and closes the object around WriteProperties, which rejects null
 * strings before emitting anything.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for type <see cref="BoqFilteredTotals" />
    /// </summary>
    public class BoqFilteredTotalsJsonConverter : JsonConverter<BoqFilteredTotals>
    {
        /// <summary>
        /// Returns a BoqFilteredTotals from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override BoqFilteredTotals Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: property names one level deeper belong to this object,
            // and the matching end token sits at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a bare number, fails before
            // any further token is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each option keeps its default until its property name is met, so the IsSet checks
            // below can tell an absent property from a present one.
            Option<int?> lines = default;
            Option<string> contractValue = default;
            Option<string> variationValue = default;
            Option<string> effectiveValue = default;
            Option<string> executedValue = default;

            while (utf8JsonReader.Read())
            {
                // Only the end token at the starting depth stops the loop; closing tokens of
                // nested objects sit deeper and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                
                // Nested names are ignored. For {"lines":3,"extra":{"lines":9}} read from depth 0,
                // the inner lines is at depth 2, so lines stays 3. For an array start, element
                // properties are also at depth 2, so none match and the lines check below throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && utf8JsonReader.CurrentDepth == currentDepth + 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token; for unknown names the outer loop then walks
                    // through that value, including any nested object or array.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "lines":
                            // A JSON null is kept as a set but empty option so the null check
                            // below reports it; any other non-number token makes GetInt32 throw. A
                            // repeated name overwrites the earlier value.
                            lines = utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32();
                            break;
                        case "contractValue":
                            // GetString returns null for a JSON null and throws for numbers,
                            // booleans or object starts, so "contractValue": 12 fails here.
                            contractValue = utf8JsonReader.GetString();
                            break;
                        case "variationValue":
                            variationValue = utf8JsonReader.GetString();
                            break;
                        case "effectiveValue":
                            effectiveValue = utf8JsonReader.GetString();
                            break;
                        case "executedValue":
                            executedValue = utf8JsonReader.GetString();
                            break;
                        default:
                            break;
                    }
                }
            }
            // Presence checks run before null checks, so a missing property raises
            // ArgumentException while an explicit null raises ArgumentNullException.
            if (lines.IsSet == false)
                throw new ArgumentException("Property is required for class BoqFilteredTotals.", nameof(lines));

            if (contractValue.IsSet == false)
                throw new ArgumentException("Property is required for class BoqFilteredTotals.", nameof(contractValue));

            if (variationValue.IsSet == false)
                throw new ArgumentException("Property is required for class BoqFilteredTotals.", nameof(variationValue));

            if (effectiveValue.IsSet == false)
                throw new ArgumentException("Property is required for class BoqFilteredTotals.", nameof(effectiveValue));

            if (executedValue.IsSet == false)
                throw new ArgumentException("Property is required for class BoqFilteredTotals.", nameof(executedValue));

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class BoqFilteredTotals.");

            if (contractValue.IsSet && contractValue.Value == null)
                throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class BoqFilteredTotals.");

            if (variationValue.IsSet && variationValue.Value == null)
                throw new ArgumentNullException(nameof(variationValue), "Property is not nullable for class BoqFilteredTotals.");

            if (effectiveValue.IsSet && effectiveValue.Value == null)
                throw new ArgumentNullException(nameof(effectiveValue), "Property is not nullable for class BoqFilteredTotals.");

            if (executedValue.IsSet && executedValue.Value == null)
                throw new ArgumentNullException(nameof(executedValue), "Property is not nullable for class BoqFilteredTotals.");

            // lines.Value is an int? already known to be non-null, so the second Value unwraps it
            // to the int the constructor takes.
            return new BoqFilteredTotals(lines.Value!.Value!, contractValue.Value!, variationValue.Value!, effectiveValue.Value!, executedValue.Value!);
        }

        /// <summary>
        /// Writes a BoqFilteredTotals as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqFilteredTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BoqFilteredTotals boqFilteredTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            // WriteProperties emits only name and value pairs, so it can also be called by code
            // that has already opened an object.
            WriteProperties(writer, boqFilteredTotals, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="BoqFilteredTotals"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqFilteredTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BoqFilteredTotals boqFilteredTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            // All four string checks run before any write, so a null value throws before any
            // property is emitted, though Write has already opened the object.
            if (boqFilteredTotals.ContractValue == null)
                throw new ArgumentNullException(nameof(boqFilteredTotals.ContractValue), "Property is required for class BoqFilteredTotals.");

            if (boqFilteredTotals.VariationValue == null)
                throw new ArgumentNullException(nameof(boqFilteredTotals.VariationValue), "Property is required for class BoqFilteredTotals.");

            if (boqFilteredTotals.EffectiveValue == null)
                throw new ArgumentNullException(nameof(boqFilteredTotals.EffectiveValue), "Property is required for class BoqFilteredTotals.");

            if (boqFilteredTotals.ExecutedValue == null)
                throw new ArgumentNullException(nameof(boqFilteredTotals.ExecutedValue), "Property is required for class BoqFilteredTotals.");

            // Lines gets no null check and is written as a number, the form Read parses with
            // GetInt32.
            writer.WriteNumber("lines", boqFilteredTotals.Lines);
            writer.WriteString("contractValue", boqFilteredTotals.ContractValue);
            writer.WriteString("variationValue", boqFilteredTotals.VariationValue);
            writer.WriteString("effectiveValue", boqFilteredTotals.EffectiveValue);
            writer.WriteString("executedValue", boqFilteredTotals.ExecutedValue);
        }
    }
}
