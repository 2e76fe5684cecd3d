/*
 * Converts MaterialRow to and from JSON for System.Text.Json. Read walks the tokens of one object
 * and keeps the ten known properties found directly on it. It requires every key to be present and
 * all but varianceRatio and text to be non-null before calling the constructor. Write opens the
 * object and delegates to WriteProperties, which writes those two nullable members as explicit
 * nulls when empty, so its output carries every key Read requires. The sources list goes back
 * through the serializer with the caller's options, and so through whatever converter those
 * options hold for MaterialSource.
 */
#pragma warning disable CS0168, CS1591, SYSLIB1045

using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="MaterialRow"/>
    /// </summary>
    public class MaterialRowJsonConverter : JsonConverter<MaterialRow>
    {
        /// <summary>
        /// Returns a MaterialRow from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override MaterialRow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth is this object's level. Its own keys sit one level deeper,
            // and its closing token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option and is replaced only when its key is read. The
            // checks below use IsSet to tell an absent key from one that is present with a null
            // value.
            Option<string?> materialKey = default;
            Option<string?> label = default;
            Option<string?> materialUnit = default;
            Option<string?> purchased = default;
            Option<string?> theoretical = default;
            Option<string?> variance = default;
            Option<bool?> flagged = default;
            Option<List<MaterialSource>?> sources = default;
            Option<double?> varianceRatio = default;
            Option<string?> text = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside the sources array or its objects are at least two levels deeper and
                // are skipped here, as are the tokens of values under unknown keys. An array start
                // yields no key one level down, so it ends in the first required-property
                // exception.
                if (utf8JsonReader.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReader.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value. The sources call consumes the whole array and leaves the
                // reader on its closing bracket.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "materialKey":
                        materialKey = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "label":
                        label = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "materialUnit":
                        materialUnit = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // GetString returns null for a JSON null, which the nullable checks below
                    // catch. It throws InvalidOperationException for a number, so quantities such
                    // as purchased must arrive as strings like "12.5", not as 12.5.
                    case "purchased":
                        purchased = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "theoretical":
                        theoretical = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "variance":
                        variance = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "flagged":
                        // A JSON null is kept as a set but empty value, so the nullable check
                        // rejects it with ArgumentNullException rather than GetBoolean failing on
                        // the token.
                        flagged = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "sources":
                        sources = new Option<List<MaterialSource>?>(JsonSerializer.Deserialize<List<MaterialSource>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "varianceRatio":
                        // Unlike flagged, a null varianceRatio passes through, because no nullable
                        // check covers it.
                        varianceRatio = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "text":
                        // text may be null too: GetString yields null for a JSON null and no later
                        // check rejects it.
                        text = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }

            // All ten keys must be present, including the nullable varianceRatio and text, so a
            // row that simply omits text fails here even though a null text is accepted. These
            // presence checks run before the null checks. With label null and flagged absent, the
            // error is the ArgumentException for flagged.
            if (!materialKey.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(materialKey));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(label));

            if (!materialUnit.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(materialUnit));

            if (!purchased.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(purchased));

            if (!theoretical.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(theoretical));

            if (!variance.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(variance));

            if (!flagged.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(flagged));

            if (!sources.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(sources));

            if (!varianceRatio.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(varianceRatio));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class MaterialRow.", nameof(text));

            if (materialKey.IsSet && materialKey.Value.IsNull())
                throw new ArgumentNullException(nameof(materialKey), "Property is not nullable for class MaterialRow.");

            if (label.IsSet && label.Value.IsNull())
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class MaterialRow.");

            if (materialUnit.IsSet && materialUnit.Value.IsNull())
                throw new ArgumentNullException(nameof(materialUnit), "Property is not nullable for class MaterialRow.");

            if (purchased.IsSet && purchased.Value.IsNull())
                throw new ArgumentNullException(nameof(purchased), "Property is not nullable for class MaterialRow.");

            if (theoretical.IsSet && theoretical.Value.IsNull())
                throw new ArgumentNullException(nameof(theoretical), "Property is not nullable for class MaterialRow.");

            if (variance.IsSet && variance.Value.IsNull())
                throw new ArgumentNullException(nameof(variance), "Property is not nullable for class MaterialRow.");

            // flagged is held as bool? in its Option only to carry a JSON null this far.
            if (flagged.IsSet && flagged.Value.IsNull())
                throw new ArgumentNullException(nameof(flagged), "Property is not nullable for class MaterialRow.");

            if (sources.IsSet && sources.Value.IsNull())
                throw new ArgumentNullException(nameof(sources), "Property is not nullable for class MaterialRow.");

            // Every non-nullable value has passed its check, so flagged is unwrapped to a plain
            // bool. varianceRatio and text are passed as they are and may be null.
            return new MaterialRow(materialKey.Value!, label.Value!, materialUnit.Value!, purchased.Value!, theoretical.Value!, variance.Value!, flagged.Value!.Value!, sources.Value!, varianceRatio.Value, text.Value);
        }

        /// <summary>
        /// Writes the MaterialRow to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="materialRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MaterialRow materialRow, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the braces and WriteProperties emits the members, so WriteProperties
            // can also fill an object a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, materialRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of MaterialRow
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="materialRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, MaterialRow materialRow, JsonSerializerOptions jsonSerializerOptions)
        {
            // The seven reference members that Read treats as non-nullable are checked before
            // anything is written, so a null one throws with no member emitted. Flagged is a bool
            // and needs no check.
            if (materialRow.MaterialKey == null)
                throw new ArgumentNullException(nameof(materialRow.MaterialKey), "Property is required for class MaterialRow.");

            if (materialRow.Label == null)
                throw new ArgumentNullException(nameof(materialRow.Label), "Property is required for class MaterialRow.");

            if (materialRow.MaterialUnit == null)
                throw new ArgumentNullException(nameof(materialRow.MaterialUnit), "Property is required for class MaterialRow.");

            if (materialRow.Purchased == null)
                throw new ArgumentNullException(nameof(materialRow.Purchased), "Property is required for class MaterialRow.");

            if (materialRow.Theoretical == null)
                throw new ArgumentNullException(nameof(materialRow.Theoretical), "Property is required for class MaterialRow.");

            if (materialRow.Variance == null)
                throw new ArgumentNullException(nameof(materialRow.Variance), "Property is required for class MaterialRow.");

            if (materialRow.Sources == null)
                throw new ArgumentNullException(nameof(materialRow.Sources), "Property is required for class MaterialRow.");

            // Strings are written as they are; this converter does not apply the decimal pattern
            // from MaterialRow's Validate.
            writer.WriteString("materialKey", materialRow.MaterialKey);
            writer.WriteString("label", materialRow.Label);
            writer.WriteString("materialUnit", materialRow.MaterialUnit);
            writer.WriteString("purchased", materialRow.Purchased);
            writer.WriteString("theoretical", materialRow.Theoretical);
            writer.WriteString("variance", materialRow.Variance);
            writer.WriteBoolean("flagged", materialRow.Flagged);
            writer.WritePropertyName("sources");
            JsonSerializer.Serialize(writer, materialRow.Sources, jsonSerializerOptions);
            // An empty ratio or text is written as an explicit null rather than omitted. Read
            // rejects a row missing either key, so this keeps written rows readable.
            if (materialRow.VarianceRatio.HasValue)
                writer.WriteNumber("varianceRatio", materialRow.VarianceRatio.Value);
            else
                writer.WriteNull("varianceRatio");
            if (materialRow.Text != null)
                writer.WriteString("text", materialRow.Text);
            else
                writer.WriteNull("text");
        }
    }
}
