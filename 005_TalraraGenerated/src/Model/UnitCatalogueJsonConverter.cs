/*
 * Converts a catalogue object to and from JSON by hand with System.Text.Json. Read walks the
 * reader token by token from the opening brace to its matching close, keeps only the top-level
 * "units" key and hands that value to the serializer as a list of entries, so each entry goes
 * through whatever converter the options supply. A missing or null "units" is rejected only after
 * the walk ends. Write opens an object, lets WriteProperties emit the single key, and closes the
 * object.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="UnitCatalogue" />
    /// </summary>
    public class UnitCatalogueJsonConverter : JsonConverter<UnitCatalogue>
    {
        /// <summary>
        /// Deserializes json to <see cref="UnitCatalogue" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override UnitCatalogue Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: this object's own property names sit one level deeper,
            // and the matching close token sits at this same depth. For {"units":[...]} read at
            // the root, the brace is at 0 and "units" at 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Left at default until the key is read; the IsSet check below relies on that to spot
            // a missing key.
            Option<List<UnitEntry>> units = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only top-level keys match, since keys inside the units entries are deeper and
                // are consumed by the nested Deserialize call. An unknown key's value is not
                // skipped, so the loop steps through its tokens, which never match here. A
                // repeated "units" key overwrites the earlier one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key onto its value, which is where the deserializer expects
                    // to start.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "units":
                            units = new Option<List<UnitEntry>>(JsonSerializer.Deserialize<List<UnitEntry>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing key raises ArgumentException, not JsonException, so callers that catch
            // only JSON errors will not catch it.
            if (!units.IsSet)
                throw new ArgumentException("Property is required for class UnitCatalogue.", nameof(units));

            if (units.IsSet && units.Value == null)
                throw new ArgumentNullException(nameof(units), "Property is not nullable for class UnitCatalogue.");

            return new UnitCatalogue(units.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="UnitCatalogue" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="unitCatalogue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UnitCatalogue unitCatalogue, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, unitCatalogue, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UnitCatalogue" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="unitCatalogue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UnitCatalogue unitCatalogue, JsonSerializerOptions jsonSerializerOptions)
        {
            if (unitCatalogue.Units == null)
                throw new ArgumentNullException("Units", "Property is required for class UnitCatalogue.");

            writer.WritePropertyName("units");
            JsonSerializer.Serialize(writer, unitCatalogue.Units, jsonSerializerOptions);
        }
    }
}
