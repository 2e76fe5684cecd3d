namespace Talrara.App.V5;

using Talrara.App.Data;

/// <summary>One page of an import preview.</summary>
/// <param name="Rows">The visible lines' rows of the selection's preview.</param>
/// <param name="Page">The page actually shown — clamped to a real one, so a stale number (an
/// import held across several visits) never names an empty page.</param>
/// <param name="Pages">How many pages the visible lines make.</param>
/// <param name="From">First visible line, 1-based, for "1–200 of 2,578"; 0 when nothing is visible.</param>
/// <param name="To">Last visible line shown.</param>
/// <param name="Total">Visible lines overall — what the filter leaves of the preview's own count.</param>
public sealed record CostImportPageView(
    IReadOnlyList<CostImportRow> Rows,
    int Page,
    int Pages,
    int From,
    int To,
    int Total)
{
    /// <summary>Whether the page actually being looked at is not the first.</summary>
    public bool HasPrevious => Page > 0;

    /// <summary>Whether the page actually being looked at is not the last.</summary>
    public bool HasNext => Page < Pages - 1;
}

/// <summary>Pages the preview's visible lines, 200 to a page.</summary>
/// <remarks>Problem lines come first — blocked, then warned — and each group keeps the sheet's
/// order; the filter decides *which* lines are offered.</remarks>
public static class CostImportPaging
{
    /// <summary>Lines per page; a number small enough to hold, large enough not to be endless.</summary>
    public const int Size = 200;

    /// <summary>The visible lines, blocked first, then warned, then the rest, each in sheet order —
    /// the same selection <see cref="Of"/> pages, exposed so the page can take a row's corrections
    /// without re-deriving the filter.</summary>
    public static IReadOnlyList<CostImportRow> Ordered(
        CostImportSelection selection, bool problemsOnly)
    {
        ArgumentNullException.ThrowIfNull(selection);
        // Already-imported lines and clean lines share rank 2, after blocked and warned lines.
        var rank = (CostImportRow r) => CostPlusImportModel.Tone(r) switch
        {
            CostImportTone.Blocked => 0,
            CostImportTone.Warn => 1,
            _ => 2,
        };
        return selection.Preview.Rows
            .Where(r => !problemsOnly || CostPlusImportModel.HasProblem(r))
            .OrderBy(rank)
            .ThenBy(r => r.Row)
            .ToList();
    }

    /// <summary>The page asked for, or the one <paramref name="focusRow"/> is on.</summary>
    public static CostImportPageView Of(
        CostImportSelection selection,
        bool problemsOnly,
        int page,
        int? focusRow = null,
        int size = Size)
    {
        // Without this, a zero size would divide by zero below.
        if (size <= 0) size = Size; // a size that is not positive falls back to the default
        var visible = Ordered(selection, problemsOnly);
        // Rounds up and never falls below one page, so an empty list still has page 0; 2,578 lines
        // at 200 make 13 pages.
        var pages = Math.Max(1, (visible.Count + size - 1) / size);

        // Whichever page a focused line is on: a fix re-reads the list, and the line just corrected
        // is where the owner's eye is (rules.md §2.8).
        if (focusRow is { } row)
        {
            // The position in the ordered list, not the sheet row, sets the page; a focus row the
            // filter hides leaves the asked page as it is.
            for (var i = 0; i < visible.Count; i++)
            {
                if (visible[i].Row == row)
                {
                    page = i / size;
                    break;
                }
            }
        }

        // Clamping comes after the focus, so a stale or negative page still lands on a real one.
        page = Math.Clamp(page, 0, pages - 1);
        var from = page * size;
        var take = Math.Min(size, visible.Count - from);
        IReadOnlyList<CostImportRow> slice = take <= 0
            ? Array.Empty<CostImportRow>()
            : visible.Skip(from).Take(take).ToList();
        // An empty list gives From 0 and To 0; the 13th page of 2,578 gives 2401–2578.
        return new CostImportPageView(slice, page, pages, take > 0 ? from + 1 : 0, from + Math.Max(0, take), visible.Count);
    }
}

/// <summary>The import now in hand: its selection and where the page stood in it.</summary>
public sealed class CostImportSession
{
    public CostImportSession(CostImportPreview preview) => Selection = new CostImportSelection(preview);

    /// <summary>The keep/drop state that survives paging and revisits.</summary>
    public CostImportSelection Selection { get; }

    /// <summary>The file bytes, when they were kept; `null` otherwise.</summary>
    public byte[]? File { get; init; }

    /// <summary>Whether this preview stands on a file that said nothing, so the page stops
    /// behaving as if it had rows it does not. A fresh reading of the
    /// file starts without it.</summary>
    public bool Forgotten { get; set; }

    /// <summary>The 200-line page being shown, so a revisit does not reset it.</summary>
    public int Page { get; set; }

    /// <summary>The problems-only filter, held here so it is not lost on a revisit.</summary>
    public bool ProblemsOnly { get; set; }

    /// <summary>The line on screen, for paging back to it after a fix re-reads the list (rules.md §2.8).</summary>
    public int? FocusRow { get; set; }

    /// <summary>The refusal a commit met, so the page can say why rather than offering a way out
    /// it does not have.</summary>
    /// <remarks>Per session: a fresh reading starts without one.</remarks>
    public string? Refusal { get; set; }

    /// <summary>Taken while a commit is out, so the visit cannot end the session under a commit
    /// that might land — which would let a second click double-write it.</summary>
    public bool Committing { get; set; }
}

/// <summary>Imports held per project until the host takes them (rules.md §2.4): a draft lives for
/// the session, not on the page, so a revisit does not lose the preview or the owner's decisions.</summary>
/// <remarks>A committed import is not in here — the host keeps that, and the page asks it.</remarks>
public static class CostImportSessions
{
    /// <summary>
    /// Keyed by project id compared ordinally, so ids that differ only in case are separate
    /// imports.
    /// </summary>
    private static readonly Dictionary<string, CostImportSession> Map = new(StringComparer.Ordinal);

    private static readonly object Gate = new();

    /// <summary>The import already held for a project, if any.</summary>
    public static CostImportSession? Of(string projectId)
    {
        lock (Gate)
        {
            // The session object itself is returned, so changes to it after the lock is released
            // are not guarded by the gate.
            return Map.TryGetValue(projectId, out var s) ? s : null;
        }
    }

    public static CostImportSession Start(string projectId, CostImportPreview preview, byte[]? file = null)
    {
        // The session is built outside the lock, and only the swap into the map is guarded.
        var s = new CostImportSession(preview) { File = file };
        lock (Gate)
        {
            // §2.7: a new reading replaces what was there — the old preview is not put back on a
            // shelf to come back to later.
            Map[projectId] = s;
        }

        return s;
    }

    /// <summary>A fresh reading of the same file: the file, the filter,
    /// the page and the owner's keep/drop decisions carry over onto the new preview.</summary>
    public static CostImportSession Reread(string projectId, CostImportSession earlier, CostImportPreview preview)
    {
        ArgumentNullException.ThrowIfNull(earlier);
        // Forgotten, Refusal, FocusRow and Committing are left at their defaults, so a fresh
        // reading starts without them.
        var s = new CostImportSession(preview)
        {
            File = earlier.File,
            ProblemsOnly = earlier.ProblemsOnly,
            Page = earlier.Page,
        };
        // Decisions are carried before the session is published, so no reader sees it with only
        // default keeps.
        s.Selection.CarryFrom(earlier.Selection);
        lock (Gate)
        {
            Map[projectId] = s;
        }

        return s;
    }

    /// <summary>Discards the held import once the host has taken it.</summary>
    public static void End(string projectId)
    {
        lock (Gate)
        {
            // Removing a project with no held import does nothing.
            Map.Remove(projectId);
        }
    }
}
