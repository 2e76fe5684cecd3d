using System.Collections.Generic;

namespace Talrara.Calc;

/// <summary>
/// One node of a WBS tree as read from the data: a leaf carries its own Value, a group carries
/// Children. Repeat is the node's instance count; null (or 0) reads as 1, and it multiplies the
/// node's whole subtree.
/// </summary>
public sealed record WbsNode
{
    public string Id { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string Type { get; init; } = string.Empty;
    public decimal? Value { get; init; }
    public int? Repeat { get; init; }
    public IReadOnlyList<WbsNode> Children { get; init; } = [];
}
