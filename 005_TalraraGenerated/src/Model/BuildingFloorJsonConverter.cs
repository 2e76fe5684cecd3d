/*
 * Converts BuildingFloor to and from a JSON object of nine properties. Read gathers each direct
 * property into an Option slot, requires all nine keys to be present, and rejects null for seven
 * of them. The areaM2 and templateId keys must appear but may be null, and reach the constructor
 * as null. Write opens the object and calls WriteProperties, which writes every key, using JSON
 * null for the two nullable strings, so output from Write satisfies Read's presence check.
 */
namespace Talrara.Generated.Model;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

/// <summary>
/// A Json converter for type <see cref="BuildingFloor" />
/// </summary>
public class BuildingFloorJsonConverter : JsonConverter<BuildingFloor>
{
    /// <summary>
    /// The Reader.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override BuildingFloor Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The start depth bounds the loop: it ends at the end token at this depth and collects
        // property names only one level deeper. This way, keys inside nested values, such as an
        // object under an unknown key, are not mistaken for BuildingFloor keys.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string> id = default;
        Option<string> nodeId = default;
        Option<int?> level = default;
        Option<FloorKind?> kind = default;
        Option<string> use = default;
        Option<bool?> isTemplate = default;
        Option<int?> exceptions = default;
        Option<string> areaM2 = default;
        Option<string> templateId = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value. Each case below reads it with a getter that throws
                // InvalidOperationException if the token type differs, for example a quoted "3"
                // for level.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // GetString returns null for a JSON null token, so the slot becomes
                        // set-with-null and the non-null checks below decide whether that is
                        // allowed.
                        id = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "nodeId":
                        nodeId = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "level":
                        level = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "kind":
                        // The kind value is handed to the serializer with the same options, so
                        // whichever converter those options resolve for FloorKind? decides how it
                        // is parsed and whether a null or unknown string is accepted.
                        kind = new Option<FloorKind?>(JsonSerializer.Deserialize<FloorKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "use":
                        use = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "isTemplate":
                        isTemplate = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "exceptions":
                        exceptions = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "areaM2":
                        areaM2 = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "templateId":
                        templateId = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for all nine keys before any null check, so an object missing id
        // fails on id even if other values are null. Both kinds of failure are ArgumentException
        // types, not JsonException.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(id));

        if (!nodeId.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(nodeId));

        if (!level.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(level));

        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(kind));

        if (!use.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(use));

        if (!isTemplate.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(isTemplate));

        if (!exceptions.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(exceptions));

        if (!areaM2.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(areaM2));

        if (!templateId.IsSet)
            throw new ArgumentException("Property is required for class BuildingFloor.", nameof(templateId));

        // Only seven of the nine slots are checked for null; areaM2 and templateId may hold null.
        // No range, length or pattern rule from BuildingFloor's Validate is applied here, so an
        // exceptions value of -1 passes.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class BuildingFloor.");

        if (nodeId.IsSet && nodeId.Value == null)
            throw new ArgumentNullException(nameof(nodeId), "Property is not nullable for class BuildingFloor.");

        if (level.IsSet && level.Value == null)
            throw new ArgumentNullException(nameof(level), "Property is not nullable for class BuildingFloor.");

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class BuildingFloor.");

        if (use.IsSet && use.Value == null)
            throw new ArgumentNullException(nameof(use), "Property is not nullable for class BuildingFloor.");

        if (isTemplate.IsSet && isTemplate.Value == null)
            throw new ArgumentNullException(nameof(isTemplate), "Property is not nullable for class BuildingFloor.");

        if (exceptions.IsSet && exceptions.Value == null)
            throw new ArgumentNullException(nameof(exceptions), "Property is not nullable for class BuildingFloor.");

        // The double Value unwraps the Option and then the nullable struct. The checks above
        // guarantee both are set for level, kind, isTemplate and exceptions.
        return new BuildingFloor(id.Value!, nodeId.Value!, level.Value!.Value!, kind.Value!.Value!, use.Value!, isTemplate.Value!.Value!, exceptions.Value!.Value!, areaM2.Value, templateId.Value);
    }

    /// <summary>
    /// The Writer.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="buildingFloor"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, BuildingFloor buildingFloor, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        WriteProperties(writer, buildingFloor, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// The Writer.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="buildingFloor"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, BuildingFloor buildingFloor, JsonSerializerOptions jsonSerializerOptions)
    {
        // Only the three strings with no null fallback are checked. The value-type members always
        // have a value, and the two nullable strings are handled by writing null.
        if (buildingFloor.Id == null)
            throw new ArgumentNullException(nameof(buildingFloor.Id), "Property is required for class BuildingFloor.");

        if (buildingFloor.NodeId == null)
            throw new ArgumentNullException(nameof(buildingFloor.NodeId), "Property is required for class BuildingFloor.");

        if (buildingFloor.Use == null)
            throw new ArgumentNullException(nameof(buildingFloor.Use), "Property is required for class BuildingFloor.");

        writer.WriteString("id", buildingFloor.Id);
        writer.WriteString("nodeId", buildingFloor.NodeId);
        writer.WriteNumber("level", buildingFloor.Level);
        // FloorKindValueConverter produces the string form directly; it does not go through the
        // serializer options the way Read does for kind.
        var kindRawValue = FloorKindValueConverter.ToJsonValue(buildingFloor.Kind);
        writer.WriteString("kind", kindRawValue);
        writer.WriteString("use", buildingFloor.Use);
        writer.WriteBoolean("isTemplate", buildingFloor.IsTemplate);
        writer.WriteNumber("exceptions", buildingFloor.Exceptions);
        // Writing an explicit null rather than skipping the key keeps the key present, which Read
        // requires even though the value may be null.
        if (buildingFloor.AreaM2 != null)
            writer.WriteString("areaM2", buildingFloor.AreaM2);
        else
            writer.WriteNull("areaM2");
        if (buildingFloor.TemplateId != null)
            writer.WriteString("templateId", buildingFloor.TemplateId);
        else
            writer.WriteNull("templateId");
    }
}
