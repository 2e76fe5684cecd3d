/*
 * Turns JSON into a WbsNodeDraft and back, keeping track of which optional fields were present.
 * Read walks the tokens of one object at its own nesting level and stores each known property in
 * an Option, so an absent field stays unset while an explicit value marks it set. After the walk
 * it requires parentId and rejects explicit nulls, then passes the Options to the constructor.
 * Write emits parentId every time, and each other field only when its Option is set, so absent
 * fields stay absent when the object is written back out.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="WbsNodeDraft" />
/// </summary>
public class WbsNodeDraftJsonConverter : JsonConverter<WbsNodeDraft>
{
    /// <summary>
    /// Deserializes json to <see cref="WbsNodeDraft" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override WbsNodeDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token is remembered so the loop can find its matching end token
        // and tell top-level properties from nested ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must sit on the opening token; anything else, such as a bare string or null,
        // is rejected before any field is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field starts as a default Option, which the checks after the loop treat as not
        // present.
        Option<string> parentId = default;
        Option<NodeType?> type = default;
        Option<string?> name = default;
        Option<int?> repeat = default;
        Option<string?> unitValue = default;

        // Reads to the end of this object. For {"parentId":"p1","repeat":3,"extra":{"name":"x"}}
        // the opening token is at depth 0, so "name" inside "extra" sits at depth 2 and is
        // skipped, and the loop stops at the closing brace back at depth 0.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names one level below the opening token are handled; tokens inside
            // nested values fall through and the loop reads past them.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves the reader from the property name onto its value, which the switch then
                // reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "parentId":
                        // GetString yields null for a JSON null; the checks after the loop reject
                        // that.
                        parentId = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "type":
                        // The enum value is read through the serializer, which uses the converters
                        // in the options passed in.
                        type = new Option<NodeType?>(JsonSerializer.Deserialize<NodeType?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "name":
                        name = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "repeat":
                        // A JSON null is kept as a set but null value so the null check below can
                        // reject it; GetInt32 throws if the token is not a number that fits in an
                        // int.
                        repeat = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "unitValue":
                        unitValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unknown properties are ignored; if the value is an object or array, the
                    // depth check above keeps its inner properties from being read.
                    default:
                        break;
                }
            }
        }

        // parentId is the one required field: leaving it out throws ArgumentException, while
        // sending it as null throws ArgumentNullException below.
        if (!parentId.IsSet)
            throw new ArgumentException("Property is required for class WbsNodeDraft.", nameof(parentId));

        if (parentId.IsSet && parentId.Value == null)
            throw new ArgumentNullException(nameof(parentId), "Property is not nullable for class WbsNodeDraft.");

        if (type.IsSet && type.Value == null)
            throw new ArgumentNullException(nameof(type), "Property is not nullable for class WbsNodeDraft.");

        if (name.IsSet && name.Value == null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class WbsNodeDraft.");

        if (repeat.IsSet && repeat.Value == null)
            throw new ArgumentNullException(nameof(repeat), "Property is not nullable for class WbsNodeDraft.");

        if (unitValue.IsSet && unitValue.Value == null)
            throw new ArgumentNullException(nameof(unitValue), "Property is not nullable for class WbsNodeDraft.");

        // The Options are passed through unchanged, so the new object still knows which optional
        // fields were present.
        return new WbsNodeDraft(parentId.Value!, type, name, repeat, unitValue);
    }

    /// <summary>
    /// Serializes a <see cref="WbsNodeDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wbsNodeDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WbsNodeDraft wbsNodeDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties writes only the name/value pairs, so the start and end of the object are
        // written here around it.
        writer.WriteStartObject();

        WriteProperties(writer, wbsNodeDraft, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="WbsNodeDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wbsNodeDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, WbsNodeDraft wbsNodeDraft, JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before anything is written, so a rejected draft leaves no partial
        // properties in the writer.
        if (wbsNodeDraft.ParentId == null)
            throw new ArgumentNullException(nameof(wbsNodeDraft.ParentId), "Property is required for class WbsNodeDraft.");

        if (wbsNodeDraft.NameOption.IsSet && wbsNodeDraft.Name == null)
            throw new ArgumentNullException(nameof(wbsNodeDraft.Name), "Property is required for class WbsNodeDraft.");

        if (wbsNodeDraft.UnitValueOption.IsSet && wbsNodeDraft.UnitValue == null)
            throw new ArgumentNullException(nameof(wbsNodeDraft.UnitValue), "Property is required for class WbsNodeDraft.");

        // parentId is written every time; the check above guarantees it is not null.
        writer.WriteString("parentId", wbsNodeDraft.ParentId);

        if (wbsNodeDraft.TypeOption.IsSet)
        {
            // A set TypeOption is expected to hold a non-null value here; the enum is turned into
            // its JSON string by the value converter.
            var typeRawValue = NodeTypeValueConverter.ToJsonValue(wbsNodeDraft.Type!.Value);
            writer.WriteString("type", typeRawValue);
        }

        if (wbsNodeDraft.NameOption.IsSet)
            writer.WriteString("name", wbsNodeDraft.Name);

        // As with type, a set repeat must hold a number, which is written as a JSON number rather
        // than a string.
        if (wbsNodeDraft.RepeatOption.IsSet)
            writer.WriteNumber("repeat", wbsNodeDraft.RepeatOption.Value!.Value);

        if (wbsNodeDraft.UnitValueOption.IsSet)
            writer.WriteString("unitValue", wbsNodeDraft.UnitValue);
    }
}
