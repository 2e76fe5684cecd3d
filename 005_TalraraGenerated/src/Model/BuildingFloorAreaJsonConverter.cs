/*
 * Reads and writes BuildingFloorArea as a JSON object with the two properties floor and areaM2.
 * Read walks tokens until the matching end token and keeps values of direct properties in Option
 * slots, so a missing key can be told apart from an explicit null. It then requires both keys, and
 * both values non-null, before calling the constructor. Write opens the object and delegates to
 * WriteProperties, which emits the two properties.
 */
namespace Talrara.Generated.Model;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

/// <summary>
/// A Json converter for type <see cref="BuildingFloorArea" />
/// </summary>
public class BuildingFloorAreaJsonConverter : JsonConverter<BuildingFloorArea>
{
    /// <summary>
    /// The Reader.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override BuildingFloorArea Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This is the depth of the start token. The loop stops only at an end token at this same
        // depth and takes properties only one level deeper, so members of nested values are
        // ignored. For a top-level object the start is at depth 0 and its own property names are
        // at depth 1.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<int?> floor = default;
        Option<string> areaM2 = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // With an array start, the direct children are values, not property names, so no slot
            // is filled and the required check below throws.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances to the value token. An unknown key leaves the reader on its value; if
                // that value is an object or array, the loop reads through it and its deeper
                // tokens are skipped.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "floor":
                        floor = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "areaM2":
                        areaM2 = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Missing keys raise ArgumentException, not JsonException. Presence and null are the only
        // checks: the range and pattern rules in BuildingFloorArea's Validate are not applied, so
        // a floor of 0 or an areaM2 of "abc" is accepted.
        if (!floor.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloorArea.", nameof(floor));

        if (!areaM2.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloorArea.", nameof(areaM2));

        if (floor.IsSet && floor.Value == null)
            throw new ArgumentNullException(nameof(floor), "Property is not nullable for class BuildingFloorArea.");

        if (areaM2.IsSet && areaM2.Value == null)
            throw new ArgumentNullException(nameof(areaM2), "Property is not nullable for class BuildingFloorArea.");

        return new BuildingFloorArea(floor.Value!.Value!, areaM2.Value!);
    }

    /// <summary>
    /// The Writer.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="buildingFloorArea"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, BuildingFloorArea buildingFloorArea, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        WriteProperties(writer, buildingFloorArea, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// The Writer.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="buildingFloorArea"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, BuildingFloorArea buildingFloorArea, JsonSerializerOptions jsonSerializerOptions)
    {
        // Checked before any property is written, though Write has already opened the object.
        // Floor is an int and needs no check.
        if (buildingFloorArea.AreaM2 == null)
            throw new ArgumentNullException(nameof(buildingFloorArea.AreaM2), "Property is required for class BuildingFloorArea.");

        writer.WriteNumber("floor", buildingFloorArea.Floor);
        writer.WriteString("areaM2", buildingFloorArea.AreaM2);
    }
}
