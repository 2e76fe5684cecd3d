using Talrara.App.Data;
using System.Globalization;

namespace Talrara.App.V5;

/// <summary>
/// The cost surface's per-row facts. Everything the cost-plus view colours, glyphs or
/// tones a ROW by lives here — the view only renders.
/// </summary>
public static class CostPlusRowModel
{
    /// <summary>The flag kind that marks a line as a duplicate receipt.</summary>
    public const string DuplicateFlag = "duplicate-receipt";

    /// <summary>A budget row's state against its costed lines: nothing costed yet, costed past
    /// its amount, costed exactly to it, or still open below it.</summary>
    public const string BudgetNotCosted = "not-costed";
    public const string BudgetExceeded = "exceeded";
    public const string BudgetComplete = "complete";
    public const string BudgetOpen = "open";

    /// <summary>Phase options for the 用途 field, in budget row order; rows without an id are left out.</summary>
    public static IReadOnlyList<(string Id, string Text)> Phases(CostBudget? budget)
        => budget is null
            ? Array.Empty<(string, string)>()
            : budget.Rows
                .Where(r => r.Id.Length > 0)
                .Select(r => (r.Id, r.Label.Length > 0 ? r.Label : "—"))
                .ToList();

    /// <summary>
    /// The spine node a budget row points at — <c>null</c> when no id is given, the row is
    /// not found or it carries no node.
    /// </summary>
    public static string? NodeOf(CostBudget? budget, string? budgetId)
        => budgetId is { Length: > 0 } id
            ? budget?.Rows.FirstOrDefault(r => r.Id == id)?.WbsNodeId
            : null;

    /// <summary>What the 用途 cell shows: the budget phase name, or the node label it resolves to.</summary>
    public static string? PhaseOf(CostLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        return line.BudgetLabel is { Length: > 0 } b ? b
             : line.WbsLabel is { Length: > 0 } w ? w
             : null;
    }

    /// <summary>
    /// Whether the row reads struck through — and NEVER on a non-reimbursable row, which
    /// keeps its own mark instead.
    /// </summary>
    public static bool Struck(CostLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        return line.Struck && !line.NonReimbursable;
    }

    /// <summary>The fee-base column glyph: ✓ when the line counts toward the fee base, — otherwise.</summary>
    public static string FeeMark(CostLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        // Non-reimbursable overrides InFeeBase, so such a row never shows the tick.
        return line.NonReimbursable || !line.InFeeBase ? "—" : "✓";
    }

    /// <summary>
    /// The state a cost row announces in its own cell, first match wins: non-reimbursable,
    /// archived, bound to a statement (locked or not), carried in a draft statement (with a
    /// questioned band beside it when the row has an open question), else its own status.
    /// </summary>
    public static CostLineMark Mark(CostLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        // Non-reimbursable is checked before struck, matching Struck and FeeMark, which also let
        // this mark win.
        if (line.NonReimbursable)
            return new("non-reimbursable", C.T("costplus:lines.nonReimbursable"), "warn", "info");
        if (line.Struck)
            return new("archived", C.T("shell:crud.archive.done"), "neutral", "archive");
        // A statement number alone does not bind the row: it also needs a statement id, or a
        // status of in-statement or locked, else the row falls through to the draft or its own
        // status.
        if (line.StatementNo is { } confirmed && (line.StatementId is not null
            || line.Status is "in-statement" or "locked"))
            return new("in-statement",
                C.T("costplus:lines.status.in-statement"),
                CostPlusModel.Tone(line.Status == "locked" ? "locked" : "in-statement"),
                line.Status == "locked" ? "lock" : null, StatementNo: confirmed);
        // Only reached when the row is not bound to a statement, so a bound row never shows the
        // draft suffix.
        if (line.DraftStatementNo is { } draft)
            return new("in-draft", C.T("costplus:lines.status.in-statement"), "info",
                StatementNo: draft)
            {
                // The draft reads as the draft it is.
                Suffix = C.T("shell:r8.cost.draftSuffix"),
                // Questioned rides its OWN band beside the draft; both read, neither is dropped.
                Beside = line.Status is "questioned" || line.OpenQuestion
                    ? new("questioned", C.T("costplus:lines.status.questioned"),
                        CostPlusModel.Tone("questioned"))
                    : null,
            };
        // Any status with no translation key or tone of its own flows straight into both lookups
        // here.
        return new(line.Status,
            C.T("costplus:lines.status." + line.Status),
            CostPlusModel.Tone(line.Status));
    }

    /// <summary>
    /// Whether the row offers the 标记非报销 short action: only on a row that is neither
    /// non-reimbursable already nor struck, and that may be questioned or resolved.
    /// </summary>
    public static bool MayFlagNonReimbursable(CostLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        // Struck rows never offer the action, even when questioning or resolving is allowed on
        // them.
        return !line.NonReimbursable && !line.Struck
            && (line.Allowed.Question || line.Allowed.Resolve);
    }

    /// <summary>
    /// The words of the line's <see cref="DuplicateFlag"/> flag, or <c>null</c> when the line
    /// has none with text.
    /// </summary>
    public static string? DuplicateWarning(CostLine? line)
        => line?.Flags.FirstOrDefault(
            f => f.Kind == DuplicateFlag && f.Text.Length > 0)?.Text;

    /// <summary>Whether the line carries a <see cref="DuplicateFlag"/> flag.</summary>
    public static bool IsDuplicate(CostLine? line)
        => line?.Flags.Any(f => f.Kind == DuplicateFlag) is true;

    /// <summary>
    /// The tone the row wears: Warn when an open question targets it or it is flagged as a
    /// duplicate, Info when it carries any other flag, otherwise none.
    /// </summary>
    public static string? RowTone(CostLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        // A duplicate flag counts toward Warn even without an open question; any other flag only
        // lifts the row to Info.
        return line.OpenQuestion || IsDuplicate(line) ? "warn"
            : line.Flags.Count > 0 ? "info"
            : null;
    }

    /// <summary>
    /// The note a statement draft carries about its unreviewed rows: the count, its words
    /// and the rows in line order; <c>null</c> when there are none.
    /// </summary>
    public static UnreviewedNote? Unreviewed(CpStatementDraftPlan? plan)
    {
        if (plan is null) return null;
        // The larger of the plan's own count and its listed rows wins, so a count reported without
        // its rows, or rows sent without a count, still yields a note; e.g. Unreviewed 5 with 3
        // listed reads 5.
        var count = Math.Max(plan.Unreviewed, plan.UnreviewedLines.Count);
        if (count == 0) return null;
        // Text supplied by the plan wins over the locally worded count; an empty string counts as
        // absent.
        var text = plan.UnreviewedText is { Length: > 0 } t ? t : UnreviewedWords(count);
        return new(count, text, plan.UnreviewedLines.OrderBy(l => l.No).ToList());
    }

    /// <summary>
    /// "{n} النفقات": the Arabic count words for the expenses noun, from the shared plural engine.
    /// </summary>
    public static string Expenses(long n) => ArabicPlural.Words("expenses", n);

    /// <summary>"N نفقة لم تُراجَع" — the unreviewed note's own words.</summary>
    public static string UnreviewedWords(int count) => count switch
    {
        1 => C.T("shell:r7cost.unreviewedOne"),
        2 => C.T("shell:r7cost.unreviewedTwo"),
        _ => C.T("shell:r7cost.unreviewed", ("count", Expenses(count)))
            .Replace("{n}", count.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal),
    };

    /// <summary>The ledger's non-reimbursable lines mark, worded by count.</summary>
    public static string NonReimbursableWords(int count) =>
        C.T("shell:r7cost.nonReimbursableLines", ("count", Expenses(count)));

    /// <summary>
    /// The request strip's balance line when the engineer is owed: the amount and its words.
    /// Null when nothing is due to the engineer and the float after is not negative.
    /// </summary>
    public static DueToEngineerNote? DueToEngineer(CostStatementTotals totals)
    {
        ArgumentNullException.ThrowIfNull(totals);
        // A negative float after the statement means the engineer is owed even when the
        // DueToEngineer flag is false; zero or more with the flag off yields no note.
        if (!totals.DueToEngineer && totals.FloatAfter >= 0m) return null;
        // The float is negative or the flag is set, so the absolute value gives the owed amount;
        // e.g. FloatAfter -1200 shows 1200.
        var due = Math.Abs(totals.FloatAfter);
        return new(due, C.T("costplus:home.dueToEngineer"),
            totals.DueToEngineerText is { Length: > 0 } t ? t : C.T("shell:r7cost.dueAfter"));
    }
}
