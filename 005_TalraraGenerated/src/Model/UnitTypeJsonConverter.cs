/*
 * Converts a unit type to and from JSON. Read scans the object's top-level keys in any order into
 * ten holders, then requires every key to be present and the seven core ones to be non-null;
 * plotAreaM2, sector and sectorNodeId must appear but may carry null. Write checks the four
 * reference-type core fields, writes the ints as JSON numbers and writes each optional text as a
 * string or an explicit null. Its output therefore carries all ten keys and reads back through
 * Read.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="UnitType" />
/// </summary>
public class UnitTypeJsonConverter : JsonConverter<UnitType>
{
    /// <summary>
    /// Deserializes json to <see cref="UnitType" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override UnitType Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening brace: own keys are one level deeper and the matching close sits at
        // the same depth. Reading {"id":"a",...} at the root gives 0 here and 1 for "id".
        int currentDepth = utf8JsonReader.CurrentDepth;

        // An array start passes this check, but its items' keys are more than one level deeper, so
        // nothing is collected and the presence checks reject it.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string> id = default;
        Option<string> name = default;
        Option<string> builtAreaM2 = default;
        // The int fields are held as nullable so that a JSON null can be recorded and rejected
        // below with ArgumentNullException instead of failing inside GetInt32.
        Option<int?> floors = default;
        Option<int?> count = default;
        Option<string> nodeId = default;
        Option<int?> multiplier = default;
        Option<string> plotAreaM2 = default;
        Option<string> sector = default;
        Option<string> sectorNodeId = default;
        
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // A repeated key overwrites the earlier value. Unknown keys are ignored, and their
            // nested tokens never match because they are deeper.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the key to its value token, which each case then reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // GetString yields null for a JSON null and throws
                        // InvalidOperationException for a number, boolean or nested value.
                        id = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "name":
                        name = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "builtAreaM2":
                        builtAreaM2 = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "floors":
                        // GetInt32 throws FormatException for a number that does not fit an int or
                        // has a fraction, such as 2.5 or 3000000000. It throws
                        // InvalidOperationException for a non-number token such as "3".
                        floors = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                        break;
                    case "count":
                        count = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                        break;
                    case "nodeId":
                        nodeId = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "multiplier":
                        multiplier = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                        break;
                    case "plotAreaM2":
                        plotAreaM2 = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "sector":
                        sector = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "sectorNodeId":
                        sectorNodeId = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked before nullness for all fields, so the first missing key is reported
        // even if an earlier key is null. Missing keys raise ArgumentException rather than
        // JsonException.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(id));

        if (!name.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(name));

        if (!builtAreaM2.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(builtAreaM2));

        if (!floors.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(floors));

        if (!count.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(count));

        if (!nodeId.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(nodeId));

        if (!multiplier.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(multiplier));

        // These three keys must be present even though their values may be null. No null check
        // follows for them, so {"plotAreaM2": null} is accepted but leaving the key out is not.
        if (!plotAreaM2.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(plotAreaM2));

        if (!sector.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(sector));

        if (!sectorNodeId.IsSet)
            throw new ArgumentException("Property is required for class UnitType.", nameof(sectorNodeId));

        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class UnitType.");

        if (name.IsSet && name.Value == null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class UnitType.");

        if (builtAreaM2.IsSet && builtAreaM2.Value == null)
            throw new ArgumentNullException(nameof(builtAreaM2), "Property is not nullable for class UnitType.");

        if (floors.IsSet && floors.Value == null)
            throw new ArgumentNullException(nameof(floors), "Property is not nullable for class UnitType.");

        if (count.IsSet && count.Value == null)
            throw new ArgumentNullException(nameof(count), "Property is not nullable for class UnitType.");

        if (nodeId.IsSet && nodeId.Value == null)
            throw new ArgumentNullException(nameof(nodeId), "Property is not nullable for class UnitType.");

        if (multiplier.IsSet && multiplier.Value == null)
            throw new ArgumentNullException(nameof(multiplier), "Property is not nullable for class UnitType.");

        // The ints are unwrapped with .Value after the null checks above; the optional texts pass
        // through and may be null.
        return new UnitType(id.Value!, name.Value!, builtAreaM2.Value!, floors.Value!.Value, count.Value!.Value, nodeId.Value!, multiplier.Value!.Value, plotAreaM2.Value!, sector.Value!, sectorNodeId.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="UnitType" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="unitType"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, UnitType unitType, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, unitType, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="UnitType" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="unitType"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, UnitType unitType, JsonSerializerOptions jsonSerializerOptions)
    {
        // Only the four reference-type core fields are checked here. The ints cannot be null, and
        // the optional texts are written as null below.
        if (unitType.Id == null)
            throw new ArgumentNullException(nameof(unitType.Id), "Property is required for class UnitType.");

        if (unitType.Name == null)
            throw new ArgumentNullException(nameof(unitType.Name), "Property is required for class UnitType.");

        if (unitType.BuiltAreaM2 == null)
            throw new ArgumentNullException(nameof(unitType.BuiltAreaM2), "Property is required for class UnitType.");

        if (unitType.NodeId == null)
            throw new ArgumentNullException(nameof(unitType.NodeId), "Property is required for class UnitType.");

        // Keys are written in a fixed order, but Read does not depend on order.
        writer.WriteString("id", unitType.Id);
        writer.WriteString("name", unitType.Name);
        writer.WriteString("builtAreaM2", unitType.BuiltAreaM2);
        writer.WriteNumber("floors", unitType.Floors);
        writer.WriteNumber("count", unitType.Count);
        writer.WriteString("nodeId", unitType.NodeId);
        writer.WriteNumber("multiplier", unitType.Multiplier);
        // Writing an explicit null rather than omitting the key is what lets Read accept this
        // output, since Read requires all three optional keys to be present.
        if (unitType.PlotAreaM2 != null)
            writer.WriteString("plotAreaM2", unitType.PlotAreaM2);
        else
            writer.WriteNull("plotAreaM2");

        if (unitType.Sector != null)
            writer.WriteString("sector", unitType.Sector);
        else
            writer.WriteNull("sector");

        if (unitType.SectorNodeId != null)
            writer.WriteString("sectorNodeId", unitType.SectorNodeId);
        else
            writer.WriteNull("sectorNodeId");
    }
}
