namespace Talrara.App.Data;

/// <summary>
/// Navigation intent — a screen plus the routing args it is opened by.
/// </summary>
public sealed record NavTarget(
    string Screen,
    string? ProjectId = null,
    string? Code = null,
    string? SheetId = null,
    int? No = null,
    string? VariationId = null,
    string? PriceId = null,
    string? PersonId = null,
    string? EntryId = null,
    string? JobId = null)
{
    /// <summary>
    /// Set through an initializer rather than the constructor, so positional deconstruction never
    /// yields it.
    /// </summary>
    public string? StatementId { get; init; }

    /// <summary>The target that opens the sync screen.</summary>
    public static NavTarget Sync { get; } = new("sync");
}
