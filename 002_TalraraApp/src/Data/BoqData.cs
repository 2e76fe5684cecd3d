using System.Collections.Generic;

namespace Talrara.App.Data;

/// <summary>One row of the workspace's own unit list: the unit, its base unit, its
/// measurement group and its aliases.</summary>
public sealed record UnitEntry(string Unit, string Base, string Group, IReadOnlyList<string> Aliases);

/// <summary>The sheet's filter: a free text, the selected groups and one node.</summary>
public sealed record BoqQuery(string? Q = null, IReadOnlyList<string>? Filters = null, string? Node = null)
{
    /// <summary>Any narrowing at all — a free text, one group, or one node.</summary>
    public bool Active => !string.IsNullOrEmpty(Q) || (Filters is { Count: > 0 }) || !string.IsNullOrEmpty(Node);
}
