/*
 * Converts MaterialSource to and from JSON for System.Text.Json. Read walks the tokens of one
 * object and keeps the six known properties found directly on it. It requires every key to be
 * present and all but itemCode to be non-null before calling the constructor. Write opens the
 * object and delegates to WriteProperties, which checks the five required strings first and writes
 * a missing itemCode as an explicit null. Its output therefore carries every key Read requires.
 */
#pragma warning disable CS0168, CS1591, SYSLIB1045

using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="MaterialSource"/>
    /// </summary>
    public class MaterialSourceJsonConverter : JsonConverter<MaterialSource>
    {
        /// <summary>
        /// Returns a MaterialSource from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override MaterialSource Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth is this object's level. Its own keys sit one level deeper,
            // and its closing token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> label = default;
            Option<string?> measuredQty = default;
            Option<string?> perUnit = default;
            Option<string?> rate = default;
            Option<string?> sourceRef = default;
            Option<string?> itemCode = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys of this object are read: with the object at depth 0 they are at depth
                // 1, and anything nested under an unknown key is skipped. An array start yields no
                // such key, so it ends in the first required-property exception.
                if (utf8JsonReader.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReader.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReader.GetString();
                // Moves from the key onto its value; every known value here is a single token.
                utf8JsonReader.Read();

                // A repeated key keeps its last value, and unknown keys are ignored.
                switch (propertyName)
                {
                    case "label":
                        label = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "measuredQty":
                        // GetString returns null for a JSON null, which the nullable checks below
                        // reject. It throws InvalidOperationException for a number, so measuredQty
                        // and rate must arrive as strings such as "0.75".
                        measuredQty = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "perUnit":
                        perUnit = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "rate":
                        rate = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "sourceRef":
                        sourceRef = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "itemCode":
                        // A JSON null itemCode yields null and is accepted, because no nullable
                        // check covers this key.
                        itemCode = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }

            // Presence is checked for all six keys before any null check, so itemCode must appear
            // even when it is null. With label null and rate absent, the error is the
            // ArgumentException for rate.
            if (!label.IsSet)
                throw new ArgumentException("Property is required for class MaterialSource.", nameof(label));

            if (!measuredQty.IsSet)
                throw new ArgumentException("Property is required for class MaterialSource.", nameof(measuredQty));

            if (!perUnit.IsSet)
                throw new ArgumentException("Property is required for class MaterialSource.", nameof(perUnit));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class MaterialSource.", nameof(rate));

            if (!sourceRef.IsSet)
                throw new ArgumentException("Property is required for class MaterialSource.", nameof(sourceRef));

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class MaterialSource.", nameof(itemCode));

            if (label.IsSet && label.Value.IsNull())
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class MaterialSource.");

            if (measuredQty.IsSet && measuredQty.Value.IsNull())
                throw new ArgumentNullException(nameof(measuredQty), "Property is not nullable for class MaterialSource.");

            if (perUnit.IsSet && perUnit.Value.IsNull())
                throw new ArgumentNullException(nameof(perUnit), "Property is not nullable for class MaterialSource.");

            if (rate.IsSet && rate.Value.IsNull())
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class MaterialSource.");

            if (sourceRef.IsSet && sourceRef.Value.IsNull())
                throw new ArgumentNullException(nameof(sourceRef), "Property is not nullable for class MaterialSource.");

            // The five required strings are non-null here; itemCode is passed as it is and may be
            // null.
            return new MaterialSource(label.Value!, measuredQty.Value!, perUnit.Value!, rate.Value!, sourceRef.Value!, itemCode.Value);
        }

        /// <summary>
        /// Writes the MaterialSource to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="materialSource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MaterialSource materialSource, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the braces and WriteProperties emits the members, so WriteProperties
            // can also fill an object a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, materialSource, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of MaterialSource
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="materialSource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, MaterialSource materialSource, JsonSerializerOptions jsonSerializerOptions)
        {
            // The checks run before any member is written, so a null required string throws with
            // nothing emitted.
            if (materialSource.Label == null)
                throw new ArgumentNullException(nameof(materialSource.Label), "Property is required for class MaterialSource.");

            if (materialSource.MeasuredQty == null)
                throw new ArgumentNullException(nameof(materialSource.MeasuredQty), "Property is required for class MaterialSource.");

            if (materialSource.PerUnit == null)
                throw new ArgumentNullException(nameof(materialSource.PerUnit), "Property is required for class MaterialSource.");

            if (materialSource.Rate == null)
                throw new ArgumentNullException(nameof(materialSource.Rate), "Property is required for class MaterialSource.");

            if (materialSource.SourceRef == null)
                throw new ArgumentNullException(nameof(materialSource.SourceRef), "Property is required for class MaterialSource.");

            // Values are written as they are; this converter does not apply the decimal pattern
            // from MaterialSource's Validate.
            writer.WriteString("label", materialSource.Label);
            writer.WriteString("measuredQty", materialSource.MeasuredQty);
            writer.WriteString("perUnit", materialSource.PerUnit);
            writer.WriteString("rate", materialSource.Rate);
            writer.WriteString("sourceRef", materialSource.SourceRef);
            // A null itemCode is written as an explicit null, not omitted. Read rejects a source
            // missing the key, so this keeps written sources readable.
            if (materialSource.ItemCode != null)
                writer.WriteString("itemCode", materialSource.ItemCode);
            else
                writer.WriteNull("itemCode");
        }
    }
}
