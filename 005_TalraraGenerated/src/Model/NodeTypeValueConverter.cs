/*
 * Maps NodeType to and from its lowercase JSON strings by exact comparison against the same eleven
 * literals in all three methods. FromString throws on unknown input, and FromStringOrDefault
 * returns null instead. ToJsonValue is their inverse, so each of the eleven values round-trips
 * unchanged. Adding a value means editing all three lists together.
 */
namespace Talrara.Generated.Model;

using System;
using System.Buffers;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

/// <summary>
/// Converts <see cref="NodeType"/> to and from the JSON value
/// </summary>
public static class NodeTypeValueConverter
{
    /// <summary>
    /// Equals here is ordinal and case-sensitive: "building" maps to Building, but "Building" or "
    /// building" throws NotImplementedException. A null value throws NullReferenceException at the
    /// first Equals.
    /// </summary>
    public static NodeType FromString(string value)
    {
        if (value.Equals("project"))
            return NodeType.Project;

        if (value.Equals("phase"))
            return NodeType.Phase;

        if (value.Equals("zone"))
            return NodeType.Zone;

        if (value.Equals("sector"))
            return NodeType.Sector;

        if (value.Equals("building"))
            return NodeType.Building;

        if (value.Equals("floor"))
            return NodeType.Floor;

        if (value.Equals("segment"))
            return NodeType.Segment;

        if (value.Equals("span"))
            return NodeType.Span;

        if (value.Equals("area"))
            return NodeType.Area;

        if (value.Equals("element"))
            return NodeType.Element;

        if (value.Equals("custom"))
            return NodeType.Custom;

        throw new NotImplementedException("Could not convert value to type NodeType: '" + value + "'");
    }

    /// <summary>
    /// Uses the same comparisons as FromString, but unmatched input returns null. The NodeType JSON
    /// converters call this form and turn a null result into JsonException.
    /// </summary>
    public static NodeType? FromStringOrDefault(string value)
    {
        if (value.Equals("project"))
            return NodeType.Project;

        if (value.Equals("phase"))
            return NodeType.Phase;

        if (value.Equals("zone"))
            return NodeType.Zone;

        if (value.Equals("sector"))
            return NodeType.Sector;

        if (value.Equals("building"))
            return NodeType.Building;

        if (value.Equals("floor"))
            return NodeType.Floor;

        if (value.Equals("segment"))
            return NodeType.Segment;

        if (value.Equals("span"))
            return NodeType.Span;

        if (value.Equals("area"))
            return NodeType.Area;

        if (value.Equals("element"))
            return NodeType.Element;

        if (value.Equals("custom"))
            return NodeType.Custom;

        return null;
    }

    /// <summary>
    /// Throws NotImplementedException for any NodeType value not listed, such as one cast from an
    /// unmapped integer.
    /// </summary>
    public static string ToJsonValue(NodeType value)
    {
        if (value == NodeType.Project)
            return "project";

        if (value == NodeType.Phase)
            return "phase";

        if (value == NodeType.Zone)
            return "zone";

        if (value == NodeType.Sector)
            return "sector";

        if (value == NodeType.Building)
            return "building";

        if (value == NodeType.Floor)
            return "floor";

        if (value == NodeType.Segment)
            return "segment";

        if (value == NodeType.Span)
            return "span";

        if (value == NodeType.Area)
            return "area";

        if (value == NodeType.Element)
            return "element";

        if (value == NodeType.Custom)
            return "custom";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
