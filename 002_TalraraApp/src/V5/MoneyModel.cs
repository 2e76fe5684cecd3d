using System;
using System.Collections.Generic;
using System.Linq;
using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The money page's own decisions, as pure values.
/// </summary>
public static class MoneyModel
{
    /// <summary>A bill's statuses, in order through time.</summary>
    public static IReadOnlyList<string> Lifecycle { get; } =
        new[] { "draft", "submitted", "approved", "certified", "paid" };

    /// <summary>
    /// How one step reads on a bill's spine.
    /// </summary>
    public enum StepState
    {
        /// <summary>Behind the bill.</summary>
        Done,

        /// <summary>Where the bill sits now.</summary>
        Current,

        /// <summary>The bill came back to draft from here.</summary>
        Returned,

        /// <summary>Still ahead.</summary>
        Future,
    }

    /// <summary>Whether a bill still has anyone's next move in it.</summary>
    public static bool IsOpen(string status) => status is "draft" or "submitted" or "approved" or "rejected";

    /// <summary>
    /// The spine's steps, each with its state — a rejected bill stands at draft
    /// again, its submission read as returned and the rest ahead; a paid bill
    /// has every step done.
    /// </summary>
    public static IReadOnlyList<(string Status, StepState State)> SpineOf(string status)
    {
        // Rejected is not in Lifecycle, so it gets its own spine instead of falling through to the
        // index lookup.
        if (status == "rejected")
        {
            return new[]
            {
                ("draft", StepState.Current),
                ("submitted", StepState.Returned),
                ("approved", StepState.Future),
                ("certified", StepState.Future),
                ("paid", StepState.Future),
            };
        }
        var at = HomeModel.Pos(Lifecycle, status);
        // An unknown status draws as if at draft, with draft current and the rest ahead.
        var i = at < 0 ? 0 : at;
        // Paid is the last step, so a paid bill shows every step done and none current.
        return Lifecycle.Select((s, k) => (s, k < i ? StepState.Done : k == i ? (s == "paid" ? StepState.Done : StepState.Current) : StepState.Future)).ToList();
    }

    /// <summary>
    /// The bill the page leads with: the newest one still open, else the newest
    /// of all.
    /// </summary>
    public static IpcSummary? CurrentIpc(IReadOnlyList<IpcSummary>? ipcs) =>
        ipcs?.Where(i => IsOpen(i.Status)).MaxBy(i => i.No) ?? ipcs?.MaxBy(i => i.No);

    /// <summary>Whether one bill shows against a status filter — "open" is the only composite one.</summary>
    public static bool Filter(string filter, string status) => filter switch
    {
        "open" => IsOpen(status),
        "certified" or "paid" => status == filter,
        _ => true,
    };

    /// <summary>
    /// The decimals a retention percentage reads to: a whole value shows none,
    /// a fraction one.
    /// </summary>
    public static int PctDecimals(decimal pct) => pct == decimal.Truncate(pct) ? 0 : 1;

    /// <summary>A deduction is held as a negative number, whatever sign it was typed with.</summary>
    public static decimal AsDeduction(decimal v) => v == 0m ? 0m : -Math.Abs(v);

    /// <summary>Whether a bill still wants a reviewer's eyes.</summary>
    public static bool Reviewable(string status) => status is "submitted" or "approved";

    /// <summary>
    /// A condition's state as a tone: <c>pass</c> reads <c>ok</c>, <c>warn</c>
    /// stays <c>warn</c>, anything else reads <c>danger</c>.
    /// </summary>
    public static string ToneOf(string state) => state switch
    {
        "pass" => "ok",
        "warn" => "warn",
        _ => "danger",
    };

    /// <summary>
    /// Whether Certify may be submitted: the terms are ready, the review box is
    /// checked, and nothing is already in flight.
    /// </summary>
    public static bool CanCertify(bool termsReady, bool reviewedChecked, bool busy) =>
        termsReady && reviewedChecked && !busy;
}

/// <summary>
/// One reviewer pass over a bill's lines, held until the whole pass is ready
/// to post: "take it" marks a row here, "send it back" keeps its reasons and
/// note beside it, joined into one text when the returns are built.
/// </summary>
public sealed class ReviewDraft
{
    /// <summary>
    /// Keys are compared ordinally, so codes that differ in case are separate rows. Marking a code
    /// again replaces its entry, and the last mark wins.
    /// </summary>
    private readonly Dictionary<string, (bool Ok, IReadOnlyList<string> Reasons, string Note)> _lines = new(StringComparer.Ordinal);

    /// <summary>Set a row down as taken, whatever it carried before.</summary>
    public void MarkOk(string code) => _lines[code] = (true, Array.Empty<string>(), string.Empty);

    /// <summary>Set a row down as returned, keeping its reasons and note exactly as written.</summary>
    public void MarkReturn(string code, IReadOnlyList<string> reasons, string note) => _lines[code] = (false, reasons ?? Array.Empty<string>(), note ?? string.Empty);

    /// <summary>Take the row back out of the pass.</summary>
    public void Undo(string code) => _lines.Remove(code);

    /// <summary>Put the whole pass away.</summary>
    public void Clear() => _lines.Clear();

    /// <summary>The row's own decision, or <c>null</c> if nobody has set it down yet.</summary>
    public bool? DecisionOf(string code) => _lines.TryGetValue(code, out var d) ? d.Ok : null;

    /// <summary>How many rows are set down as taken.</summary>
    public int OkCount => _lines.Values.Count(d => d.Ok);

    /// <summary>The codes currently set down as returned.</summary>
    public IReadOnlyList<string> Returning => _lines.Where(kv => !kv.Value.Ok).Select(kv => kv.Key).ToList();

    /// <summary>
    /// Whether a return carries something to keep — at least one reason or a
    /// non-blank note.
    /// </summary>
    public static bool ReturnValid(IReadOnlyList<string>? reasons, string note) =>
        (reasons?.Count ?? 0) > 0 || !string.IsNullOrWhiteSpace(note);

    /// <summary>The pass as per-line returns — taken rows leave nothing behind.</summary>
    public IReadOnlyList<IpcLineReturn> ReturnsOf() => _lines.Where(kv => !kv.Value.Ok)
        .Select(kv => new IpcLineReturn(kv.Key, string.Join(" — ", kv.Value.Reasons.Append(kv.Value.Note).Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()))))
        .ToList();

    /// <summary>
    /// Whether the pass resolves as a plain certification, with no row returned.
    /// </summary>
    public bool DecisionIsCertify => Returning.Count == 0;
}
