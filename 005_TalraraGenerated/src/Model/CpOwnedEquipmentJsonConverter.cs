/*
 * Reads and writes one equipment record as JSON with a required name, unit and rate and an
 * optional id, all as strings. Read walks the tokens of the current object, keeps only direct
 * child properties and validates required and non-null fields before building the model. Write
 * wraps WriteProperties in object braces, so WriteProperties can also emit these fields inside an
 * enclosing object.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="CpOwnedEquipment" />
    /// </summary>
    public class CpOwnedEquipmentJsonConverter : JsonConverter<CpOwnedEquipment>
    {
        /// <summary>
        /// Reads a Utf8JsonReader and converts the input to a <see cref="CpOwnedEquipment" />.
        /// </summary>
        /// <returns>An instance of <see cref="CpOwnedEquipment" />.</returns>
        public override CpOwnedEquipment Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the reference point: the matching end token has
            // this same depth, and direct properties sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Both objects and arrays are accepted as the opening token, and any other token fails
            // at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each default Option starts unset, so the checks after the loop can tell an absent
            // property from one given as JSON null.
            Option<string> name = default;
            Option<string> unit = default;
            Option<string> rate = default;
            Option<string> id = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only at the closing token that matches the opening one, so nested
                // closing tokens at deeper levels do not end the read early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For example, with {"name":"a","x":{"name":"b"}} read from depth 0, the outer
                // "name" is at depth 1 and is taken, while the inner "name" is at depth 2 and is
                // skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the switch then
                    // reads.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "name":
                            // A JSON null value gives null here, which is caught by the non-null
                            // checks below, while a non-string value makes GetString throw.
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            rate = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "id":
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored, and their nested contents are passed
                        // over by the depth check on later iterations.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked first, so a missing field raises ArgumentException, whereas a
            // field that is present but null raises ArgumentNullException.
            if (!name.IsSet)
                throw new ArgumentException("Property is required for class CpOwnedEquipment.", nameof(name));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class CpOwnedEquipment.", nameof(unit));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class CpOwnedEquipment.", nameof(rate));

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class CpOwnedEquipment.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class CpOwnedEquipment.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class CpOwnedEquipment.");

            // The id may be absent, but if it is present it must not be null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CpOwnedEquipment.");

            // The id is passed as an Option, so the model keeps whether it was present in the
            // input.
            return new CpOwnedEquipment(name.Value!, unit.Value!, rate.Value!, id);
        }

        /// <summary>
        /// Writes a <see cref="CpOwnedEquipment" /> as JSON.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/>.</param>
        /// <param name="cpOwnedEquipment">The <see cref="CpOwnedEquipment" />.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/>.</param>
        public override void Write(Utf8JsonWriter writer, CpOwnedEquipment cpOwnedEquipment, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            // Only the properties are written here, and the object braces come from this method.
            WriteProperties(writer, cpOwnedEquipment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the JSON properties of a <see cref="CpOwnedEquipment"/> to provided <paramref name="writer"/>.
        /// Intended for use in <see cref="JsonConverter.Write"/> implementations of types which include <see cref="CpOwnedEquipment"/> properties.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter"/>.</param>
        /// <param name="cpOwnedEquipment">The <see cref="CpOwnedEquipment" />.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/>.</param>
        public void WriteProperties(Utf8JsonWriter writer, CpOwnedEquipment cpOwnedEquipment, JsonSerializerOptions jsonSerializerOptions)
        {
            if (cpOwnedEquipment.Name == null)
                throw new ArgumentNullException(nameof(cpOwnedEquipment.Name), "Property is required for class CpOwnedEquipment.");

            if (cpOwnedEquipment.Unit == null)
                throw new ArgumentNullException(nameof(cpOwnedEquipment.Unit), "Property is required for class CpOwnedEquipment.");

            if (cpOwnedEquipment.Rate == null)
                throw new ArgumentNullException(nameof(cpOwnedEquipment.Rate), "Property is required for class CpOwnedEquipment.");

            // The id is validated only when its Option is set, so an unset id is neither checked
            // nor written.
            if (cpOwnedEquipment.IdOption.IsSet && cpOwnedEquipment.Id == null)
                throw new ArgumentNullException(nameof(cpOwnedEquipment.Id), "Property is required for class CpOwnedEquipment.");

            writer.WriteString("name", cpOwnedEquipment.Name);

            writer.WriteString("unit", cpOwnedEquipment.Unit);

            writer.WriteString("rate", cpOwnedEquipment.Rate);

            // An unset id is left out of the output entirely rather than written as null.
            if (cpOwnedEquipment.IdOption.IsSet)
                writer.WriteString("id", cpOwnedEquipment.Id);
        }
    }
}
