/*
 * Two System.Text.Json converters for NodeType handle the plain value and the nullable form. Both
 * delegate the string mapping to NodeTypeValueConverter. Unknown strings become JsonException, and
 * only the nullable converter accepts a JSON null.
 */
namespace Talrara.Generated.Model;

using System;
using System.Buffers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

/// <summary>
/// A Json converter for type <see cref="NodeType"/>
/// </summary>
public class NodeTypeJsonConverter : JsonConverter<NodeType>
{
    public override NodeType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // GetString returns null for a JSON null. That case is screened out here because passing
        // null to FromStringOrDefault would reach value.Equals and throw NullReferenceException.
        string? rawValue = reader.GetString();
        NodeType? nullableResult = rawValue == null ? null : NodeTypeValueConverter.FromStringOrDefault(rawValue);

        // A null result covers both a JSON null and a string, such as "Floor", that matches no
        // known value.
        if (nullableResult is not NodeType result)
            throw new JsonException();

        return result;
    }

    public override void Write(Utf8JsonWriter writer, NodeType nodeType, JsonSerializerOptions options)
    {
        writer.WriteStringValue(NodeTypeValueConverter.ToJsonValue(nodeType).ToString());
    }
}

/// <summary>
/// A Json converter for type <see cref="NodeType?"/>
/// </summary>
public class NodeTypeNullableJsonConverter : JsonConverter<NodeType?>
{
    public override NodeType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Checked before GetString, so a JSON null yields null rather than JsonException.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string? rawValue = reader.GetString();
        NodeType? nullableResult = rawValue == null ? null : NodeTypeValueConverter.FromStringOrDefault(rawValue);

        if (nullableResult is not NodeType result)
            throw new JsonException();

        return result;
    }

    public override void Write(Utf8JsonWriter writer, NodeType? nodeType, JsonSerializerOptions options)
    {
        // A value outside the mapped names makes ToJsonValue throw NotImplementedException.
        if (nodeType != null)
            writer.WriteStringValue(NodeTypeValueConverter.ToJsonValue((NodeType)nodeType).ToString());
        else
            writer.WriteNullValue();
    }
}
