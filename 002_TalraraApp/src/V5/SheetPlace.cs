using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>B6b's place rules, pure (v6). Which remembered WBS node a sheet should open onto, and the node list the
/// picker offers — archived nodes leave both, and remembering never grows the remembrance past its bound.</summary>
public static class SheetPlace
{
    /// <summary>Every active node under <paramref name="root" />, with its ancestor path; the outline's own order.</summary>
    public static IReadOnlyList<Node> Nodes(WbsNode? root)
    {
        var all = new List<Node>();
        void Walk(WbsNode n, string path, int depth)
        {
            foreach (var child in n.Children.Where(c => c.Active && c.ArchivedAt is null))
            {
                var below = path.Length == 0 ? child.Name : path + " · " + child.Name;
                all.Add(new Node(child.Id, below, depth));
                Walk(child, below, depth + 1);
            }
        }
        if (root is null) { return all; }
        Walk(root, string.Empty, 0);
        return all;
    }

    /// <summary>The node a sheet should open onto: its own node when it has one; otherwise the project's remembered
    /// node when the sheet is still empty (only an empty sheet adopts the last bill node — a draft that is mid-work
    /// never moves); otherwise null to show the placeless copy. The remembered id is honoured only while its node is
    /// still offered.</summary>
    public static string? Initial(Data.Sheet sheet, IReadOnlyList<Node> nodes, IReadOnlyDictionary<string, string>? lastByProject)
    {
        ArgumentNullException.ThrowIfNull(sheet); ArgumentNullException.ThrowIfNull(nodes);
        if (sheet.NodeId is { Length: > 0 } own) { return own; }
        return sheet.Lines.Count == 0 && lastByProject is not null && lastByProject.TryGetValue(sheet.ProjectId, out var last)
            && nodes.Any(n => n.Id == last) ? last : null;
    }

    /// <summary>The remembrance after a project has been given a node: the current node (or none), bounded to the 50 most
    /// recently filled projects — the oldest, the dictionary's own order, go first.</summary>
    public static IReadOnlyDictionary<string, string> Remember(IReadOnlyDictionary<string, string>? last, string projectId, string? nodeId)
    {
        var next = new Dictionary<string, string>(last ?? new Dictionary<string, string>(), StringComparer.Ordinal);
        if (nodeId is { Length: > 0 } n) { next[projectId] = n; } else { next.Remove(projectId); }
        return next.Count > 50 ? next.Skip(next.Count - 50).ToDictionary(kv => kv.Key, kv => kv.Value, StringComparer.Ordinal) : next;
    }

    /// <summary>One node the picker offers: its id, its ancestor-joined path, and its depth (0 for a top node) so the
    /// picker can indent.</summary>
    public sealed record Node(string Id, string Path, int Depth);
}
