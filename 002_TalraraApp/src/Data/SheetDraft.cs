using System;
using System.Collections.Generic;

namespace Talrara.App.Data;

/// <summary>A whole sheet as the desk edits it - its id, its drafted lines in on-screen order,
/// and the client operation id that tags the request it is sent in.
/// Of/MeasuredOn/NodeId tag the sheet with what is being measured, when and where.</summary>
public sealed record SheetDraft(string SheetId, IReadOnlyList<SheetLine> Lines, string ClientOpId)
{
    /// <summary>The sheet this draft measures against - null = none.</summary>
    public Sheet? Of { get; init; }

    /// <summary>The desk's MEASURED-ON date - the date the sheet's figure applies to.
    /// Null = not set.</summary>
    public DateTimeOffset? MeasuredOn { get; init; }

    /// <summary>The ledger node this sheet lives under. Null = no node.</summary>
    public string? NodeId { get; init; }
}

/// <summary>An IPC as the lifecycle UI holds it.</summary>
public sealed record IpcSummary(int No, DateTimeOffset From, DateTimeOffset To, decimal Value, string Status)
{
    /// <summary>What the lifecycle currently permits out of this IPC - drives which action
    /// buttons render. Null = a reply that carried none.</summary>
    public Allowed? Allowed { get; init; }

    /// <summary>Null = live this session; non-null = archived.</summary>
    public DateTimeOffset? ArchivedAt { get; init; }

    /// <summary>The settled number this IPC refers to, when it has one.</summary>
    public int? Settles { get; init; }
}

/// <summary>An IPC's layer figures - each row names its own type above its own number.</summary>
public sealed record IpcLayer(decimal Work, decimal Retention, decimal Advance, decimal Tax,
                              decimal Net)
{
    /// <summary>
    /// Defaults to zero when the initializer does not set it; it is not one of the positional
    /// figures and does not feed Net inside this record.
    /// </summary>
    public decimal Other { get; init; }

    /// <summary>
    /// Starts as an empty list rather than null, so readers can enumerate it without a null check.
    /// </summary>
    public IReadOnlyList<decimal> Others { get; init; } = [];
}

/// <summary>One as-executed line as the UI renders it.
/// Prev/Cur/Qty are QUANTITIES (values in quantity terms - never money packed into a qty slot).
/// UnitLabel is the display unit - empty/null = the BOQ's own symbol;
/// non-empty = shown in that unit.</summary>
public sealed record IpcLine(string Code, string Desc, string Unit, decimal PrevQty,
                             decimal CurQty, decimal CumQty, decimal Rate, decimal Amount)
{
    /// <summary>
    /// Only a non-blank label replaces Unit; an empty or whitespace-only label falls back to the
    /// BOQ symbol in UnitText, so the screen never shows a blank unit while Unit is set.
    /// </summary>
    public string? UnitLabel { get; init; }

    /// <summary>The unit text the UI shows: the display unit when one is set, otherwise the
    /// BOQ's own symbol.</summary>
    public string UnitText => !string.IsNullOrWhiteSpace(UnitLabel) ? UnitLabel : Unit;
}
