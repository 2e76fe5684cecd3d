/*
 * Converts MixRemedy to and from JSON with System.Text.Json by hand. Read walks the reader token
 * by token and collects each known top-level property into an Option local. It then checks that
 * every field is present, checks that all but extraCementPerM3 and waterCutPct are non-null, and
 * only then builds the object. Write opens a JSON object and hands off to WriteProperties, which
 * writes no braces and so needs an object already open on the writer. Both directions pass the
 * nested ratio value to JsonSerializer with the caller's options, and both use explicit nulls for
 * the two nullable numbers.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A <see cref="JsonConverter{MixRemedy}"/> for serializing and deserializing a <see cref="MixRemedy"/>.
    /// </summary>
    public class MixRemedyJsonConverter : JsonConverter<MixRemedy>
    {
        /// <summary>
        /// Deserializes json to <see cref="MixRemedy"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override MixRemedy Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Property names that belong to this object sit exactly
            // one level deeper, and the matching end token comes back at this same depth. For a
            // top-level object this is 0: its own names are at 1, and names inside ratio, at 2,
            // fail the depth test below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a reader on any other token, such as a
            // bare string or null, is rejected before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Kept so the loop stops on the closer that matches the opener (EndObject for an
            // object, EndArray for an array) rather than on a nested one.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option and is replaced only when its key is met at
            // the top level. The presence checks after the loop use IsSet to tell a key that never
            // appeared from one that appeared with a JSON null.
            Option<MixRemedy.KindEnum?> kind = default;
            Option<string?> grade = default;
            Option<string?> strengthClass = default;
            Option<double?> cementPerM3 = default;
            Option<double?> sandPerM3 = default;
            Option<double?> gravelPerM3 = default;
            Option<double?> waterPerM3 = default;
            Option<double?> wc = default;
            Option<Spec?> ratio = default;
            Option<string?> materialCostPerM3 = default;
            Option<string?> totalMaterialCost = default;
            Option<string?> text = default;
            Option<double?> extraCementPerM3 = default;
            Option<double?> waterCutPct = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps keys of nested values, such as those inside ratio or inside
                // an unknown key's object, from being taken as MixRemedy fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below reads the
                    // value token directly.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();

                            // A JSON null kind leaves the Option unassigned. continue moves to the
                            // next token of the while loop, so the later presence check reports
                            // kind as missing with ArgumentException.
                            if (kindRawValue == null)
                                continue;

                            // A string that maps to no member yields null and is rejected just
                            // below with JsonException, so an unrecognised kind is a format error
                            // rather than a missing property.
                            MixRemedy.KindEnum? rawKind = MixRemedy.KindEnumFromStringOrDefault(kindRawValue);
                            kind = new Option<MixRemedy.KindEnum?>(rawKind);

                            if (rawKind == null)
                                throw new JsonException();

                            break;
                        case "grade":
                            grade = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "strengthClass":
                            strengthClass = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "cementPerM3":
                            // A JSON null is stored as an Option holding null, which still counts
                            // as present; the non-null check after the loop then rejects it for
                            // this required number. Any other non-number token makes GetDouble
                            // throw.
                            cementPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "sandPerM3":
                            sandPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "gravelPerM3":
                            gravelPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "waterPerM3":
                            waterPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "wc":
                            wc = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "ratio":
                            // Handled by the serializer with the same options, so it consumes the
                            // whole nested value and leaves the reader on its end token for the
                            // loop's next Read.
                            ratio = new Option<Spec?>(JsonSerializer.Deserialize<Spec>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "materialCostPerM3":
                            materialCostPerM3 = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "totalMaterialCost":
                            totalMaterialCost = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "text":
                            text = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "extraCementPerM3":
                            // Same null handling as the other numbers, but this field and
                            // waterCutPct have no non-null check below. A JSON null therefore
                            // reaches the constructor as null, though the key must still be
                            // present.
                            extraCementPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "waterCutPct":
                            waterCutPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        // Unknown keys are not skipped explicitly. If the value is an object or
                        // array, the loop keeps reading its inner tokens, which the depth test
                        // ignores until the matching end.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. For example, input missing sandPerM3
            // and holding a null cementPerM3 is reported as missing sandPerM3.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(kind));

            if (!grade.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(grade));

            if (!strengthClass.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(strengthClass));

            if (!cementPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(cementPerM3));

            if (!sandPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(sandPerM3));

            if (!gravelPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(gravelPerM3));

            if (!waterPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(waterPerM3));

            if (!wc.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(wc));

            if (!ratio.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(ratio));

            if (!materialCostPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(materialCostPerM3));

            if (!totalMaterialCost.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(totalMaterialCost));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(text));

            if (!extraCementPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(extraCementPerM3));

            if (!waterCutPct.IsSet)
                throw new ArgumentException("Property is required for class MixRemedy.", nameof(waterCutPct));

            // Null checks cover the twelve required fields; leaving out extraCementPerM3 and
            // waterCutPct is what lets those two be null.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class MixRemedy.");

            if (grade.IsSet && grade.Value == null)
                throw new ArgumentNullException(nameof(grade), "Property is not nullable for class MixRemedy.");

            if (strengthClass.IsSet && strengthClass.Value == null)
                throw new ArgumentNullException(nameof(strengthClass), "Property is not nullable for class MixRemedy.");

            if (cementPerM3.IsSet && cementPerM3.Value == null)
                throw new ArgumentNullException(nameof(cementPerM3), "Property is not nullable for class MixRemedy.");

            if (sandPerM3.IsSet && sandPerM3.Value == null)
                throw new ArgumentNullException(nameof(sandPerM3), "Property is not nullable for class MixRemedy.");

            if (gravelPerM3.IsSet && gravelPerM3.Value == null)
                throw new ArgumentNullException(nameof(gravelPerM3), "Property is not nullable for class MixRemedy.");

            if (waterPerM3.IsSet && waterPerM3.Value == null)
                throw new ArgumentNullException(nameof(waterPerM3), "Property is not nullable for class MixRemedy.");

            if (wc.IsSet && wc.Value == null)
                throw new ArgumentNullException(nameof(wc), "Property is not nullable for class MixRemedy.");

            if (ratio.IsSet && ratio.Value == null)
                throw new ArgumentNullException(nameof(ratio), "Property is not nullable for class MixRemedy.");

            if (materialCostPerM3.IsSet && materialCostPerM3.Value == null)
                throw new ArgumentNullException(nameof(materialCostPerM3), "Property is not nullable for class MixRemedy.");

            if (totalMaterialCost.IsSet && totalMaterialCost.Value == null)
                throw new ArgumentNullException(nameof(totalMaterialCost), "Property is not nullable for class MixRemedy.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class MixRemedy.");

            // The double unwrap takes the Option's value and then the nullable struct's value,
            // which the checks above guarantee for kind and the required numbers. The last two
            // arguments go in still nullable.
            return new MixRemedy(kind.Value!.Value!, grade.Value!, strengthClass.Value!, cementPerM3.Value!.Value!, sandPerM3.Value!.Value!, gravelPerM3.Value!.Value!, waterPerM3.Value!.Value!, wc.Value!.Value!, ratio.Value!, materialCostPerM3.Value!, totalMaterialCost.Value!, text.Value!, extraCementPerM3.Value, waterCutPct.Value);
        }

        /// <summary>
        /// Serializes a <see cref="MixRemedy"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixRemedy"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MixRemedy mixRemedy, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object is opened before WriteProperties validates anything, so a null-field
            // exception leaves a started object on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, mixRemedy, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes <see cref="MixRemedy"/> properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixRemedy"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, MixRemedy mixRemedy, JsonSerializerOptions jsonSerializerOptions)
        {
            // String and Spec properties are checked before any property is written. kind and the
            // required numbers get no check and go straight to the writer.
            if (mixRemedy.Grade == null)
                throw new ArgumentNullException(nameof(mixRemedy.Grade), "Property is required for class MixRemedy.");

            if (mixRemedy.StrengthClass == null)
                throw new ArgumentNullException(nameof(mixRemedy.StrengthClass), "Property is required for class MixRemedy.");

            if (mixRemedy.Ratio == null)
                throw new ArgumentNullException(nameof(mixRemedy.Ratio), "Property is required for class MixRemedy.");

            if (mixRemedy.MaterialCostPerM3 == null)
                throw new ArgumentNullException(nameof(mixRemedy.MaterialCostPerM3), "Property is required for class MixRemedy.");

            if (mixRemedy.TotalMaterialCost == null)
                throw new ArgumentNullException(nameof(mixRemedy.TotalMaterialCost), "Property is required for class MixRemedy.");

            if (mixRemedy.Text == null)
                throw new ArgumentNullException(nameof(mixRemedy.Text), "Property is required for class MixRemedy.");

            var kindRawValue = MixRemedy.KindEnumToJsonValue(mixRemedy.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("grade", mixRemedy.Grade);

            writer.WriteString("strengthClass", mixRemedy.StrengthClass);

            writer.WriteNumber("cementPerM3", mixRemedy.CementPerM3);

            writer.WriteNumber("sandPerM3", mixRemedy.SandPerM3);

            writer.WriteNumber("gravelPerM3", mixRemedy.GravelPerM3);

            writer.WriteNumber("waterPerM3", mixRemedy.WaterPerM3);

            writer.WriteNumber("wc", mixRemedy.Wc);

            writer.WritePropertyName("ratio");
            JsonSerializer.Serialize(writer, mixRemedy.Ratio, jsonSerializerOptions);

            // Cost values are JSON strings in both directions, because Read takes them with
            // GetString; writing them as numbers would make reading back throw.
            writer.WriteString("materialCostPerM3", mixRemedy.MaterialCostPerM3);

            writer.WriteString("totalMaterialCost", mixRemedy.TotalMaterialCost);

            writer.WriteString("text", mixRemedy.Text);

            // A null is written as an explicit JSON null rather than omitted, because Read
            // requires both of these keys to be present even when their values are null.
            if (mixRemedy.ExtraCementPerM3 != null)
                writer.WriteNumber("extraCementPerM3", mixRemedy.ExtraCementPerM3.Value);
            else
                writer.WriteNull("extraCementPerM3");

            if (mixRemedy.WaterCutPct != null)
                writer.WriteNumber("waterCutPct", mixRemedy.WaterCutPct.Value);
            else
                writer.WriteNull("waterCutPct");
        }
    }
}
