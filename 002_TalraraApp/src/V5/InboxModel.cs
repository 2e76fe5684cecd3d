using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The inbox's decisions, WinUI-free: which section a kind of work falls in, the order the queue
/// reads in, what the preview offers for an entry, and the J/K selection walk.
/// </summary>
public static class InboxModel
{
    /// <summary>The fewest letters a return or rejection reason must hold, trimmed.</summary>
    public const int MinReason = 5;

    /// <summary>Work returned to this seat, the system's own notices, or a decision to make.</summary>
    public static InboxSection SectionOf(string kind) => kind switch
    {
        WorkKinds.SheetReturned or WorkKinds.IpcReturned => InboxSection.Returned,
        WorkKinds.OverLimit or WorkKinds.ExportFailed or WorkKinds.ExportReady or WorkKinds.SyncRefused => InboxSection.System,
        _ => InboxSection.Decide,
    };

    /// <summary>The queue in reading order: decisions, then returns, then notices; within a
    /// section what can be acted on first, the longest waiting first, then the oldest.</summary>
    public static IReadOnlyList<WorkItem> Ordered(IEnumerable<WorkItem> items)
    {
        ArgumentNullException.ThrowIfNull(items);
        return [.. items
            .OrderBy(i => SectionOf(i.Kind))
            .ThenByDescending(i => i.Actionable)
            .ThenByDescending(i => i.DaysWaiting)
            .ThenBy(i => i.At)];
    }

    /// <summary>The entry the preview opens on: the first decision that can be acted on, else the
    /// first entry; null for an empty queue.</summary>
    public static WorkItem? FirstEntry(IReadOnlyList<WorkItem> ordered)
    {
        ArgumentNullException.ThrowIfNull(ordered);
        return ordered.FirstOrDefault(i => i.Actionable && SectionOf(i.Kind) == InboxSection.Decide) ?? ordered.FirstOrDefault();
    }

    /// <summary>The sheet's state-machine step a kind asks for; null when the kind is no sheet step.</summary>
    public static string? SheetStepOf(string kind) => kind switch
    {
        WorkKinds.SheetSubmit => "submit",
        WorkKinds.SheetCheck => "check",
        WorkKinds.SheetApprove => "approve",
        _ => null,
    };

    /// <summary>A sheet waiting on its check or approval can be returned to the measurer.</summary>
    public static bool Returnable(string kind) => kind is WorkKinds.SheetCheck or WorkKinds.SheetApprove;

    /// <summary>The certificate's certification is decided in the inbox itself.</summary>
    public static bool Certifies(string kind) => kind == WorkKinds.IpcCertify;

    /// <summary>What the preview's decision bar offers; nothing for an entry that is only for reading.</summary>
    public static IReadOnlyList<DecisionAction> ActionsOf(WorkItem w)
    {
        ArgumentNullException.ThrowIfNull(w);
        if (!w.Actionable) return [];
        if (SheetStepOf(w.Kind) is not null)
            return Returnable(w.Kind) ? [DecisionAction.SheetStep, DecisionAction.SheetReturn] : [DecisionAction.SheetStep];
        return w.Kind switch
        {
            WorkKinds.IpcCertify => [DecisionAction.Certify],
            WorkKinds.IpcPayment => [DecisionAction.OpenPayments],
            WorkKinds.OverLimit => [DecisionAction.OpenBoq],
            WorkKinds.ExportFailed => [DecisionAction.RetryExport],
            WorkKinds.ExportReady => [DecisionAction.Download],
            WorkKinds.SyncRefused => [DecisionAction.Resolve],
            WorkKinds.VariationDecide => [DecisionAction.DecideVariation],
            _ => [],
        };
    }

    /// <summary>A reason long enough to tell the other side what to change.</summary>
    public static bool ReasonOk(string? reason) => (reason ?? string.Empty).Trim().Length >= MinReason;

    /// <summary>The next selection for J/K: one step, held at the ends; from no selection, the
    /// first (down) or the last (up).</summary>
    public static int Move(int selected, int count, int delta)
    {
        if (count <= 0) return -1;
        if (selected < 0) return delta > 0 ? 0 : count - 1;
        return Math.Clamp(selected + delta, 0, count - 1);
    }

    /// <summary>The glyph an entry's kind wears.</summary>
    public static string IconOf(string kind) => kind switch
    {
        WorkKinds.SheetSubmit or WorkKinds.SheetCheck or WorkKinds.SheetApprove or WorkKinds.SheetReturned => "measure",
        WorkKinds.IpcPayment => "payments",
        WorkKinds.IpcCertify => "stamp",
        WorkKinds.VariationDecide => "variations",
        WorkKinds.OverLimit => "warning",
        WorkKinds.ExportFailed or WorkKinds.ExportReady => "reports",
        WorkKinds.SyncRefused => "sync",
        _ when kind.StartsWith("ipc-", StringComparison.Ordinal) => "ipc",
        _ => "inbox",
    };
}
