namespace Talrara.App.Data;
/// <summary>
/// The operator's chart of accounts. Each row carries independent flags:
/// InFeeBase, Payable, OwnerDirect and NoteRequired. Archiving is recorded in
/// ArchivedAt.
/// </summary>
public sealed record CostCategory(
    string Id,
    string? ParentId,
    string Code,
    string Label,
    bool InFeeBase,
    bool Payable,
    bool OwnerDirect,
    bool NoteRequired,
    int Seq)
{
    /// <summary>
    /// Null means the category is active; a set time marks it archived while the row stays in the
    /// chart.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }
}
