/*
 * Shapes for a user's waiting work: a fixed set of work-kind strings, a WorkItem per task carrying
 * its navigation target, per-kind counts for badges, and two containers, MyWork and InboxPage,
 * that bundle items with an AsOf time. The Kind field on WorkItem and WorkCount is a plain string
 * meant to hold a WorkKinds constant, but nothing here enforces that.
 */
namespace Talrara.App.Data;

/// <summary>Vocabulary of work kinds.</summary>
public static class WorkKinds
{
    /// <summary>
    /// All repeats all fourteen constants, so a new kind must be added both here and to All to
    /// appear in the filter order.
    /// </summary>
    public const string SheetSubmit   = "sheet-submit";
    public const string SheetCheck    = "sheet-check";
    public const string SheetApprove  = "sheet-approve";
    public const string SheetReturned = "sheet-returned";
    public const string IpcSubmit     = "ipc-submit";
    public const string IpcApprove    = "ipc-approve";
    public const string IpcCertify    = "ipc-certify";
    public const string IpcReturned   = "ipc-returned";
    public const string IpcPayment    = "ipc-payment";
    public const string VariationDecide = "variation-decide";
    public const string OverLimit       = "over-limit";
    public const string ExportFailed    = "export-failed";
    public const string ExportReady     = "export-ready";
    public const string SyncRefused     = "sync-refused";

    /// <summary>All kinds, in filter order.</summary>
    public static IReadOnlyList<string> All { get; } = new[]
    {
        SheetSubmit, SheetCheck, SheetApprove, SheetReturned,
        IpcSubmit, IpcApprove, IpcCertify, IpcReturned, IpcPayment,
        VariationDecide, OverLimit, ExportFailed, ExportReady, SyncRefused,
    };
}

/// <summary>
/// One piece of waiting work, plus the navigation target.
/// </summary>
public sealed record WorkItem(
    string Id,                 // domain record id
    string Kind,               // WorkKinds.*
    string ProjectId,
    string ProjectName,
    string Ref,                // sheet ref / IPC no
    string Detail,             // one-line context
    DateTimeOffset At,
    int DaysWaiting,
    bool Actionable,
    decimal? Amount,
    decimal? Qty,
    string? Unit,
    NavTarget Target);

/// <summary>Per-kind count for the tab badges.</summary>
public sealed record WorkCount(string Kind, int Count);

public sealed record MyWork(
    string Role,
    DateTimeOffset AsOf,
    IReadOnlyList<WorkCount> Counts,
    IReadOnlyList<WorkItem> Items,
    int MeasuredToday,
    int LinesToday)
{
    /// <summary>
    /// CpItems sits outside the positional parameters, so it defaults to an empty list, never null,
    /// when not set with init, and it is left out of deconstruction.
    /// </summary>
    public IReadOnlyList<CpWorkItem> CpItems { get; init; } = Array.Empty<CpWorkItem>();
}

/// <summary>
/// NextCursor is nullable, so callers must handle a page that has no cursor.
/// </summary>
public sealed record InboxPage(DateTimeOffset AsOf, IReadOnlyList<WorkItem> Items, string? NextCursor)
{
    /// <summary>
    /// Like MyWork.CpItems, this defaults to an empty list when no initializer sets it.
    /// </summary>
    public IReadOnlyList<CpWorkItem> CpItems { get; init; } = Array.Empty<CpWorkItem>();
}
