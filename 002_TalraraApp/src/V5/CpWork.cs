using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>What the CP home's rows mean: where each kind routes, and who shows first.</summary>
public static class CpWork
{
    /// <summary>Where one shelf row routes: the statement's own desk for a statement, the project's orders
    /// for a variation decision, the final page for the final signature, and the project by default.</summary>
    public static V5Route Route(CpWorkItem item)
    {
        ArgumentNullException.ThrowIfNull(item);
        // Kinds are compared as exact strings; an unknown kind falls to the project's default
        // page.
        switch (item.Kind)
        {
            // A statement kind routes to its desk only with a non-empty statement id; without one
            // it falls through to the project default.
            case "cp-statement-review" or "cp-statement-questioned"
                when item.StatementId is { Length: > 0 } stmt:
                return new V5Route(Dest.Ipc, item.ProjectId, null, null, null, null, false, "statement", stmt, null);
            case "cp-variation-decide": return new V5Route(Dest.Ipc, item.ProjectId, null, null, null, null, false, "orders", null, null);
            case "cp-final-sign": return new V5Route(Dest.Ipc, item.ProjectId, null, null, null, null, false, "final", null, null);
            default: return new V5Route(Dest.Ipc, item.ProjectId, null, null, null, null, false, null, null, null);
        }
    }

    /// <summary>The seat's order of work: what the consultant can act on leads; read-only info trails.</summary>
    public static IReadOnlyList<CpWorkItem> Ordered(IReadOnlyList<CpWorkItem>? items) =>
        [.. (items ?? []).OrderByDescending(static i => i.Actionable)];
}
