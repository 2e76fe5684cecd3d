namespace Talrara.App.V5;

using Talrara.App.Data;

/// <summary>What the owner is about to commit: the preview's rows, each one kept or not (docs/costplus.md §8).</summary>
/// <remarks>Exists because a confident reader on seven hundred lines is still not what stands
/// between the owner and the ledger.
///
/// Already-imported lines are shown and dropped by default — they are committed already, so
/// offering them again would read as a second charge.</remarks>
public sealed class CostImportSelection
{
    private readonly HashSet<int> _kept;

    public CostImportSelection(CostImportPreview preview)
    {
        Preview = preview ?? throw new ArgumentNullException(nameof(preview));
        // Every line starts kept except the ones already imported.
        _kept = new HashSet<int>(
            preview.Rows.Where(r => !CostPlusImportModel.AlreadyImported(r)).Select(r => r.Row));
    }

    public CostImportPreview Preview { get; }

    /// <summary>Whether a line may be taken at all; an already-committed one may not.</summary>
    public static bool Selectable(CostImportRow r) => !CostPlusImportModel.AlreadyImported(r);

    /// <summary>Whether a line is currently to be taken.</summary>
    public bool IsKept(int row) => _kept.Contains(row);

    public void Set(int row, bool keep)
    {
        if (!keep)
        {
            // Dropping never checks the row exists, so removing an unknown row does nothing.
            _kept.Remove(row);
            return;
        }

        var line = Preview.Rows.FirstOrDefault(r => r.Row == row);
        // A keep is ignored for a row that is not in the preview or is already imported, so the
        // kept set only ever holds takeable rows.
        if (line is not null && Selectable(line))
        {
            _kept.Add(row);
        }
    }

    /// <summary>Drops every line with a blocking problem and says how many were dropped.</summary>
    public int DropBlocked()
    {
        var dropped = 0;
        foreach (var r in Preview.Rows.Where(CostPlusImportModel.IsBlocked))
        {
            // Only lines that were kept are counted, so a second call returns 0.
            if (_kept.Remove(r.Row))
            {
                dropped++;
            }
        }

        return dropped;
    }

    /// <summary>The lines to write, in sheet order.</summary>
    public IReadOnlyList<CostImportRow> Kept() =>
        Preview.Rows.Where(r => _kept.Contains(r.Row)).OrderBy(r => r.Row).ToList();

    public int KeptCount => _kept.Count;

    /// <summary>Blocking lines that are still kept: the commit is refused while any are in hand
    /// (§29.5) — the page says so rather than asking the host.</summary>
    public int BlockedKept => Preview.Rows.Count(r => _kept.Contains(r.Row) && CostPlusImportModel.IsBlocked(r));

    /// <summary>
    /// Nothing may be committed when nothing is kept or while any kept line is blocked.
    /// </summary>
    public bool CanCommit => KeptCount > 0 && BlockedKept == 0;

    /// <summary>Carries the decisions already made onto a fresh reading of the same file (defect 27).
    ///
    /// An import that has been worked for a while does not start again. A decision is carried
    /// only where the line is still there, and a keep only where the line is still takeable;
    /// lines new to this reading keep their default.</summary>
    public void CarryFrom(CostImportSelection earlier)
    {
        ArgumentNullException.ThrowIfNull(earlier);
        var familiar = new HashSet<int>(earlier.Preview.Rows.Select(r => r.Row));
        foreach (var row in Preview.Rows)
        {
            if (familiar.Contains(row.Row))
            {
                // Set re-checks the row against this preview, so a line that was kept but is now
                // already imported stays dropped.
                Set(row.Row, earlier.IsKept(row.Row));
            }
        }
    }

    /// <summary>The lines the preview shows: the problem lines, or all of them.</summary>
    public IReadOnlyList<CostImportRow> Visible(bool problemsOnly) =>
        Preview.Rows.Where(r => !problemsOnly || CostPlusImportModel.HasProblem(r))
            .OrderBy(r => r.Row).ToList();
}
