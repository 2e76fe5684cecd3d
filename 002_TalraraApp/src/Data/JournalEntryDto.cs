namespace Talrara.App.Data;

/// <summary>
/// One row of the inspector's site journal → <c>JournalEntryResponseSchema</c>.
///
/// <para>
/// The four optional fields are meaningful <em>per kind</em> and nowhere else:
/// <see cref="CodeRef"/> only for observation/code, Qty/Unit/Money only for
/// variation. The strings are ids or raw values — never labels — so a row
/// survives the worker's enum vocabulary growing.
/// </para>
///
/// <para>
/// <see cref="Allowed"/> is the worker's per-capability verdict; the client rule is
/// <see cref="Data.Allowed.Can"/> (absence permits — an empty list from an old
/// worker must not grey out Save).
/// </para>
/// </summary>
public sealed record JournalEntryDto(
    string Id,
    string Kind,
    string Label,
    DateTimeOffset At,
    string By,
    string Text,
    int Photos,
    bool Pending,
    decimal? Qty = null,
    string? Unit = null,
    decimal? Money = null,
    string? CodeRef = null,
    string? Link = null)
{
    /// <summary>
    /// The worker's per-capability verdict; null when not sent. Check it only through Allowed.Can,
    /// where an absent entry permits, so a row from a worker that sends no verdict still lets Save
    /// through rather than greying it out.
    /// </summary>
    public Allowed? Allowed { get; init; }

    /// <summary>
    /// When the entry was archived, or null when it is not archived.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }

    /// <summary>
    /// The superseded entry's id — a correction only (<c>kind="correction"</c>;
    /// null everywhere else). It is a provenance pointer, NOT a row to hide:
    /// the original entry stays active and untouched.
    /// </summary>
    public string? Corrects { get; init; }

    /// <summary>
    /// When this signed row was last edited, or null when it never changed.
    /// Non-null drives the list's "edited" pill.
    /// </summary>
    public DateTimeOffset? EditedAt { get; init; }
}
