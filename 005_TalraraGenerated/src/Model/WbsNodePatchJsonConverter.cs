/*
 * Reads and writes WbsNodePatch as JSON so that only the fields a caller supplied appear, which
 * lets a patch tell "leave unchanged" apart from "change". Read gathers known top-level properties
 * into Options, leaving missing ones unset, and rejects any property sent as an explicit null.
 * Unlike the draft converter, no field is required, so an empty object {} gives a patch with every
 * Option unset. Write checks first and then emits only the set fields, so an unset field is left
 * out of the output.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="WbsNodePatch" />
/// </summary>
public class WbsNodePatchJsonConverter : JsonConverter<WbsNodePatch>
{
    /// <summary>
    /// Deserializes json to <see cref="WbsNodePatch" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override WbsNodePatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth marks where this object ends and which property names belong to it
        // rather than to nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Default Options mean "not present"; a field stays that way unless its name appears at
        // the top level.
        Option<string?> name = default;
        Option<int?> repeat = default;
        Option<string?> unitValue = default;
        Option<string?> parentId = default;

        while (utf8JsonReader.Read())
        {
            // The loop ends at the closing token that matches the opening one, at the same depth.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Property names deeper than one level belong to nested values and are skipped, so a
            // "name" inside an unknown object does not overwrite the patch field.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "name":
                        // A JSON null gives a set Option holding null, which is rejected after the
                        // loop instead of being read as "absent".
                        name = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "repeat":
                        // {"repeat":null} yields a set Option with a null value, while a missing
                        // "repeat" leaves it unset; only the first throws below.
                        repeat = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "unitValue":
                        unitValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "parentId":
                        parentId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unknown property values are not consumed here; the outer loop reads through
                    // them and the depth check ignores anything they contain.
                    default:
                        break;
                }
            }
        }

        // Each present field must carry a value; a patch cannot clear a field by sending null.
        if (name.IsSet && name.Value == null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class WbsNodePatch.");

        if (repeat.IsSet && repeat.Value == null)
            throw new ArgumentNullException(nameof(repeat), "Property is not nullable for class WbsNodePatch.");

        if (unitValue.IsSet && unitValue.Value == null)
            throw new ArgumentNullException(nameof(unitValue), "Property is not nullable for class WbsNodePatch.");

        if (parentId.IsSet && parentId.Value == null)
            throw new ArgumentNullException(nameof(parentId), "Property is not nullable for class WbsNodePatch.");

        // Unset Options are passed as they are, so callers can still see which fields the patch
        // did not supply.
        return new WbsNodePatch(name, repeat, unitValue, parentId);
    }

    /// <summary>
    /// Serializes a <see cref="WbsNodePatch" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wbsNodePatch"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WbsNodePatch wbsNodePatch, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // Property writing is kept separate from the surrounding braces, which Write adds.
        WriteProperties(writer, wbsNodePatch, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="WbsNodePatch" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wbsNodePatch"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, WbsNodePatch wbsNodePatch, JsonSerializerOptions jsonSerializerOptions)
    {
        // The checks come before any output so a patch with a set-but-null field throws without
        // writing anything.
        if (wbsNodePatch.NameOption.IsSet && wbsNodePatch.Name == null)
            throw new ArgumentNullException(nameof(wbsNodePatch.Name), "Property is required for class WbsNodePatch.");

        if (wbsNodePatch.UnitValueOption.IsSet && wbsNodePatch.UnitValue == null)
            throw new ArgumentNullException(nameof(wbsNodePatch.UnitValue), "Property is required for class WbsNodePatch.");

        if (wbsNodePatch.ParentIdOption.IsSet && wbsNodePatch.ParentId == null)
            throw new ArgumentNullException(nameof(wbsNodePatch.ParentId), "Property is required for class WbsNodePatch.");

        // Each field is written only when its Option is set; a patch with nothing set serializes
        // as {}.
        if (wbsNodePatch.NameOption.IsSet)
            writer.WriteString("name", wbsNodePatch.Name);

        // A set repeat is expected to hold a number; it is written as a JSON number.
        if (wbsNodePatch.RepeatOption.IsSet)
            writer.WriteNumber("repeat", wbsNodePatch.RepeatOption.Value!.Value);

        if (wbsNodePatch.UnitValueOption.IsSet)
            writer.WriteString("unitValue", wbsNodePatch.UnitValue);

        if (wbsNodePatch.ParentIdOption.IsSet)
            writer.WriteString("parentId", wbsNodePatch.ParentId);
    }
}
