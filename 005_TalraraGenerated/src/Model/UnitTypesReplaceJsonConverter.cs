/*
 * Converts UnitTypesReplace to and from a JSON object with one required property, unitTypes, which
 * holds a list of UnitTypeEdit. Read finds unitTypes among the object's top-level keys and passes
 * its value to JsonSerializer. It then throws if the key was absent or null. Write opens an object
 * and calls WriteProperties, which can also add the property to an object the caller already
 * opened.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class UnitTypesReplaceJsonConverter : JsonConverter<UnitTypesReplace>
{
    public UnitTypesReplaceJsonConverter()
    {
    }
    
    public override UnitTypesReplace Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This is the depth of the opening token. The matching end token comes back to this depth,
        // and the object's own property names sit exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must be on the opening token when Read is called; a bare string or null here
        // throws JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Client.Option<List<UnitTypeEdit>> unitTypes = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names at deeper levels belong to nested values, for example inside an unknown
            // property's object, and are skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value. Unknown names fall to the default case, and
                // the loop then reads past their values.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "unitTypes":
                        unitTypes = new Client.Option<List<UnitTypeEdit>>(JsonSerializer.Deserialize<List<UnitTypeEdit>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing key gives ArgumentException, while an explicit "unitTypes": null gives
        // ArgumentNullException.
        if (!unitTypes.IsSet)
            throw new ArgumentException("Property is required for class UnitTypesReplace.", nameof(unitTypes));

        if (unitTypes.IsSet && unitTypes.Value == null)
            throw new ArgumentNullException(nameof(unitTypes), "Property is not nullable for class UnitTypesReplace.");

        return new UnitTypesReplace(unitTypes.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="UnitTypesReplace"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="unitTypesReplace"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, UnitTypesReplace unitTypesReplace, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, unitTypesReplace, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="UnitTypesReplace"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="unitTypesReplace"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, UnitTypesReplace unitTypesReplace, JsonSerializerOptions jsonSerializerOptions)
    {

        // The check runs before anything is written, so a null list throws without leaving a
        // property name behind in the writer.
        if (unitTypesReplace.UnitTypes == null)
            throw new ArgumentNullException(nameof(unitTypesReplace.UnitTypes), "Property is required for class UnitTypesReplace.");

        writer.WritePropertyName("unitTypes");
        JsonSerializer.Serialize(writer, unitTypesReplace.UnitTypes, jsonSerializerOptions);
    }
}
