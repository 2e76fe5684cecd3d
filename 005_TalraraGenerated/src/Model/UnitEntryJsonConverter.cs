/*
 * Converts a unit entry to and from JSON. Read collects the four keys unit, base, group and
 * aliases in any order, then checks that each was present and non-null before building the entry.
 * The base value is read through the serializer as a nullable Unit, so a converter from the
 * options turns its text label into the enum. Write emits unit, base and group as strings,
 * converting Base to its label with UnitValueConverter, and serializes the alias list with the
 * options.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="UnitEntry" />
/// </summary>
public class UnitEntryJsonConverter : JsonConverter<UnitEntry>
{
    /// <summary>
    /// Deserializes json to <see cref="UnitEntry" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override UnitEntry Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token, used both to find the matching close and to pick out this
        // object's own keys, which sit one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string> unit = default;
        // Held as a nullable so that a JSON null can be recorded and then rejected below with a
        // clear exception.
        Option<Unit?> varBase = default;
        Option<string> group = default;
        Option<List<string>> aliases = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // A repeated key overwrites the earlier value. An unknown key's value is walked token
            // by token and ignored, because its tokens are deeper or are not property names.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "unit":
                        // GetString returns null for a JSON null, which the not-nullable check
                        // below rejects. A number or other non-string token makes GetString throw
                        // InvalidOperationException.
                        unit = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "base":
                        varBase = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "group":
                        group = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "aliases":
                        aliases = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    default:
                        break;
                }
            }
        }

        // All presence checks run before any null checks, so a payload that lacks one key and has
        // null in another reports the missing key.
        if (!unit.IsSet)
            throw new ArgumentException("Property is required for class UnitEntry.", nameof(unit));

        if (!varBase.IsSet)
            throw new ArgumentException("Property is required for class UnitEntry.", nameof(varBase));

        if (!group.IsSet)
            throw new ArgumentException("Property is required for class UnitEntry.", nameof(group));

        if (!aliases.IsSet)
            throw new ArgumentException("Property is required for class UnitEntry.", nameof(aliases));

        if (unit.IsSet && unit.Value == null)
            throw new ArgumentNullException(nameof(unit), "Property is not nullable for class UnitEntry.");

        if (varBase.IsSet && varBase.Value == null)
            throw new ArgumentNullException(nameof(varBase), "Property is not nullable for class UnitEntry.");

        if (group.IsSet && group.Value == null)
            throw new ArgumentNullException(nameof(group), "Property is not nullable for class UnitEntry.");

        if (aliases.IsSet && aliases.Value == null)
            throw new ArgumentNullException(nameof(aliases), "Property is not nullable for class UnitEntry.");

        // The null check above allows Value to be unwrapped from the nullable to the plain enum.
        return new UnitEntry(unit.Value!, varBase.Value!.Value, group.Value!, aliases.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="UnitEntry" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="unitEntry"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, UnitEntry unitEntry, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, unitEntry, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="UnitEntry" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="unitEntry"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, UnitEntry unitEntry, JsonSerializerOptions jsonSerializerOptions)
    {
        if (unitEntry.Unit == null)
            throw new ArgumentNullException(nameof(unitEntry.Unit), "Property is required for class UnitEntry.");

        if (unitEntry.Group == null)
            throw new ArgumentNullException(nameof(unitEntry.Group), "Property is required for class UnitEntry.");

        if (unitEntry.Aliases == null)
            throw new ArgumentNullException(nameof(unitEntry.Aliases), "Property is required for class UnitEntry.");

        // Base is a value type and has no null check. Its label comes from ToJsonValue, which
        // throws for an enum value it has no label for.
        writer.WriteString("unit", unitEntry.Unit);
        var baseRawValue = UnitValueConverter.ToJsonValue(unitEntry.Base);
        writer.WriteString("base", baseRawValue);
        writer.WriteString("group", unitEntry.Group);
        writer.WritePropertyName("aliases");
        JsonSerializer.Serialize(writer, unitEntry.Aliases, jsonSerializerOptions);
    }
}
