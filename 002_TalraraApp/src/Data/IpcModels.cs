
namespace Talrara.App.Data;

public sealed record IpcLineReturn(string Code, string Reason);

/// <summary>
/// NodeId, ArchivedAt and Allowed sit outside the positional constructor, so a row built without an
/// object initializer leaves them at their defaults. For ArchivedAt that default is null, which
/// reads as live.
/// </summary>
public sealed record SheetSummary(
    string Id, string Ref, string ProjectId, string ItemCode, string ItemDesc,
    string Unit, string Node, string Formula, string Status,
    string MeasuredBy, DateTimeOffset MeasuredOn, int LineCount,
    decimal Total, decimal Amount, bool Over, bool Returned)
{
    /// <summary>
    /// Allowed comes from the generated API types. Being init-only, it is fixed once the record is
    /// built, and a with-expression copy keeps it.
    /// </summary>
    public Allowed Allowed { get; init; }

    /// <summary>
    /// Stable BOQ node id — the real parity identity, NOT Node/ItemCode. Empty means
    /// unscoped (the server derives a code-number id, exactly like the web's server join);
    /// the overlay skips unscoped rows, the same way typing a node you don't own does.
    /// </summary>
    public string NodeId { get; init; }

    /// <summary>
    /// Server-stamped archive time — the web derives archived from this, never from the row
    /// status (a stale/cached row can claim approved after a DB-side archive). Null = live.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }
}

/// <summary>
/// One page of sheets. <see cref="NextCursor"/> is the opaque bm|token for the next page —
/// the caller passes it back verbatim and must never parse it (an over-limit value rides
/// back server-clamped, since the box can't know the cap).
/// </summary>
public sealed record SheetPage(IReadOnlyList<SheetSummary> Items, string NextCursor);

/// <summary>
/// The server's sheet filters, passed through one-to-one — nothing here invents or defaults
/// a value (a null Status means "no filter": the server treats an omitted status as the
/// whole company, drafts included, by design). Mine scopes to the caller;
/// ItemCode matches a BOQ node by its server-assigned code.
/// </summary>
public sealed record SheetQuery(
    string? Status = null,
    string? ItemCode = null,
    bool? Mine = null,
    string? Cursor = null,
    int? Limit = null);

/// <summary>
/// Contract and Rate are decimal, like the sheet totals, so amounts derived from them avoid binary
/// floating-point rounding.
/// </summary>
public sealed record BoqLineDraft(string Code, string Desc, string Unit, decimal Contract, decimal Rate);
