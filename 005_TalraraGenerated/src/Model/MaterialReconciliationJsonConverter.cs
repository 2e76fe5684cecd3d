/*
 * Converts MaterialReconciliation to and from JSON for System.Text.Json. Read walks the tokens of
 * one object and keeps the rows, threshold and asOf properties found directly on it. It then
 * rejects null and missing values before calling the constructor. Write opens the object and hands
 * the members to WriteProperties. That method passes rows back to the serializer with the caller's
 * options, so each MaterialRow goes through whatever converter those options hold.
 */
#pragma warning disable CS0168, CS1591, SYSLIB1045

using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="MaterialReconciliation"/>
    /// </summary>
    public class MaterialReconciliationJsonConverter : JsonConverter<MaterialReconciliation>
    {
        /// <summary>
        /// The format to use to serialize DateTimeOffsetAsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a MaterialReconciliation from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override MaterialReconciliation Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth is this object's own level. Its keys sit one level deeper,
            // and its closing token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<MaterialRow>?> rows = default;
            Option<double?> threshold = default;
            Option<DateTimeOffset?> asOf = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys of this object itself are read. With the object at depth 0, its keys
                // are at depth 1; keys inside a nested row are at depth 2 or more and are skipped
                // along with every other token. An array start yields no key at depth 1, so it
                // ends in the required-property exception below.
                if (utf8JsonReader.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReader.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value. The serializer calls below consume a whole nested value
                // and leave the reader on its last token.
                utf8JsonReader.Read();

                // A repeated key keeps its last value, and unknown keys are ignored.
                switch (propertyName)
                {
                    case "rows":
                        rows = new Option<List<MaterialRow>?>(JsonSerializer.Deserialize<List<MaterialRow>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "threshold":
                        // A JSON null is stored as a set but empty value, so the nullable check
                        // below rejects it instead of GetDouble failing on the null token.
                        threshold = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "asOf":
                        asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }

            // Null checks come before required checks. With rows null and threshold absent, the
            // caller gets ArgumentNullException for rows, not ArgumentException for threshold.
            if (rows.IsSet && rows.Value.IsNull())
                throw new ArgumentNullException(nameof(rows), "Property is not nullable for class MaterialReconciliation.");

            if (threshold.IsSet && threshold.Value.IsNull())
                throw new ArgumentNullException(nameof(threshold), "Property is not nullable for class MaterialReconciliation.");

            if (asOf.IsSet && asOf.Value.IsNull())
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class MaterialReconciliation.");

            if (!rows.IsSet)
                throw new ArgumentException("Property is required for class MaterialReconciliation.", nameof(rows));

            if (!threshold.IsSet)
                throw new ArgumentException("Property is required for class MaterialReconciliation.", nameof(threshold));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class MaterialReconciliation.", nameof(asOf));

            return new MaterialReconciliation(rows.Value!, threshold.Value!.Value!, asOf.Value!.Value!);
        }

        /// <summary>
        /// Writes the MaterialReconciliation to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="materialReconciliation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MaterialReconciliation materialReconciliation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the braces and WriteProperties emits the members, so WriteProperties
            // can also fill an object a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, materialReconciliation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of MaterialReconciliation
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="materialReconciliation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, MaterialReconciliation materialReconciliation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only Rows is checked for null, and the check runs before anything is written.
            if (materialReconciliation.Rows == null)
                throw new ArgumentNullException(nameof(materialReconciliation.Rows), "Property is required for class MaterialReconciliation.");

            writer.WritePropertyName("rows");
            JsonSerializer.Serialize(writer, materialReconciliation.Rows, jsonSerializerOptions);
            writer.WriteNumber("threshold", materialReconciliation.Threshold);
            // AsOfFormat writes seven fractional-second digits and, through K, the offset or zone
            // marker, so no tick of precision is dropped. Invariant culture keeps the separators
            // fixed whatever the current culture is.
            writer.WriteString("asOf", materialReconciliation.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
